/*
 * Exposes the MetaServer's remote operations as an IWorkflowService and hands its calls to
 * process-wide manager singletons: WorkflowManager for workflows, queues, pausing and data
 * directories, DocumentManager for listing, locking, opening and closing documents, TaskManager
 * for tasks, ServerSettings for stored settings, and AzureResourceManager plus the export and mail
 * managers for account data. Many methods wrap the call in a try/catch that writes the exception
 * with MetaServer.ServerValues(), the Label section, an operation name and optional name/value
 * pairs, then rethrows it with throw. Calls that change workflows or server settings then call
 * RestApiLoopBackService. Documents are sent to clients as RemoteDocument objects whose
 * action-specific data starts with an integer tag. The bytes a client returns on close are decoded
 * by checking such a leading tag.
 */
using MetaServer.Managers;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia;
using EvlaNia.Document;
using EvlaNia.Document.History;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;
using EvlaNia.Office;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using EvlaNia.SharePoint;
using EvlaNia.Actions;
using MiroNor;
using EvlaNia.AzureLib;
using EvlaNia.Environment;

namespace MetaServer.Services
{
  /// <summary>
  /// The class holds no instance fields. Every call reads the current Instance of the relevant
  /// manager at call time, so one WorkflowService keeps working after RestartServer clears and
  /// recreates those singletons.
  /// </summary>
  public class WorkflowService : IWorkflowService
  {
    /// <summary>
    /// Passed as the section argument to every LogException call below, together with a per-method
    /// operation name and optional name/value pairs.
    /// </summary>
    private const string Label = "Workflow Service";

    /// <summary>
    /// The exception is logged with the server's values and rethrown with throw, which keeps the
    /// original stack trace for the remote caller.
    /// </summary>
    public void StopServer()
    {
      try
      {
        MetaServer.StopServer();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "StopServer", e);
        throw;
      }
    }
    /// <summary>
    /// Runs a full in-process restart in four steps: stop the server, clear the singletons, start
    /// with the given flags, restart the REST API. A failure at any step skips the steps after it
    /// and is logged as 'Restart Server' before rethrowing, so an exception before StartServer
    /// means StartServer is never called.
    /// </summary>
    public void RestartServer(bool startServer, bool startImport)
    {
      try
      {
        MetaServer.StopServer();

        // Every manager singleton is cleared only after StopServer has returned and before
        // StartServer runs. Clearing earlier would drop managers the running server still uses;
        // clearing later would drop ones the new run may already hold.
        ServerMonitorManager.Instance = null;
        DocumentManager.Instance = null;
        MetaServerDbManager.Instance = null;
        TaskManager.Instance = null;
        WorkflowManager.Instance = null;
        EvlaNia.Actions.ExportToBox.BoxManager.Instance = null;
        EvlaNia.Actions.ExportToEnadoc.EnadocManager.Instance = null;
        EvlaNia.Actions.ExportToRestApi.RestManager.Instance = null;
        GmailManager.Instance = null;
        // Two distinct OfficeManager classes are in scope, one in EvlaNia.Office and one in
        // MetaServer.Managers. The qualified names make sure both are cleared.
        EvlaNia.Office.OfficeManager.Instance = null;
        Managers.OfficeManager.Instance = null;
        EvlaNia.SharePoint.SharePointManager.Instance = null;
        AzureResourceManager.Instance = null;
        LicenseManager.Instance = null;
        MetaServerSqlManager.Instance = null;
        MetaServer.StartServer(startServer, startImport);
        // The REST API is restarted only after StartServer has returned.
        RestApiLoopBackService.RestartRestApi();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "Restart Server", e);
        throw;
      }
    }
    /// <summary>
    /// The queue id is attached to the log entry as a 'Queue' value, so a failed restart can be
    /// traced to its queue.
    /// </summary>
    public void RestartQueue(int id)
    {
      try
      {
        WorkflowManager.Instance.RestartQueue(id);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "RestartQueue", e, new List<(string name, string value)> { ("Queue", id.ToString()) });
        throw;
      }
    }
    /// <summary>
    /// The pause state is read from WorkflowManager on each call and is not cached here.
    /// </summary>
    public bool IsServerPaused()
    {
      try
      {
        return WorkflowManager.Instance.IsServerPaused();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "IsServerPaused", e);
        throw;
      }
    }
    /// <summary>
    /// true pauses and false resumes. The requested value is logged as 'Pause' on failure.
    /// </summary>
    public void PauseServer(bool pause)
    {
      try
      {
        WorkflowManager.Instance.PauseServer(pause);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "PauseServer", e, new List<(string name, string value)> { ("Pause", pause.ToString()) });
        throw;
      }
    }
    public bool IsImportPaused()
    {
      try
      {
        return WorkflowManager.Instance.IsImportPaused();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "IsImportPaused", e);
        throw;
      }
    }
    /// <summary>
    /// Also used by SetNetworkFolders, which pauses import around a folder change and restores the
    /// earlier state.
    /// </summary>
    public void PauseImport(bool pause)
    {
      try
      {
        WorkflowManager.Instance.PauseImport(pause);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "PauseImport", e, new List<(string name, string value)> { ("Pause", pause.ToString()) });
        throw;
      }
    }

    /// <summary>
    /// Returns the monitor's usage array unchanged.
    /// </summary>
    public int[] ServerUsage()
    {
      try
      {
        return ServerMonitorManager.Instance.Usage();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ServerUsage", e);
        throw;
      }
    }

    /// <summary>
    /// The SortedDictionary keeps entries ordered by drive key. fixedOnly is forwarded but not
    /// included in the log values.
    /// </summary>
    public SortedDictionary<string, long[]> Drives(bool fixedOnly)
    {
      try
      {
        return WorkflowManager.Instance.Drives(fixedOnly);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "Drives", e);
        throw;
      }
    }

    public long DataDirectorySpaceUsed()
    {
      try
      {
        return WorkflowManager.Instance.DataDirectorySpaceUsed();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DataDirectorySpaceUsed", e);
        throw;
      }
    }

    /// <summary>
    /// The drive argument is logged as 'Drive' when the deletion fails.
    /// </summary>
    public void DeleteDataDirectory(string drive)
    {
      try
      {
        WorkflowManager.Instance.DeleteDataDirectory(drive);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DeleteDataDirectory", e, new List<(string name, string value)> { ("Drive", drive) });
        throw;
      }
    }

    /// <summary>
    /// oldDrive is forwarded and is logged as 'Drive' on failure.
    /// </summary>
    public string[] DataDirectories(string oldDrive)
    {
      try
      {
        return WorkflowManager.Instance.DataDirectories(oldDrive);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DataDirectories", e, new List<(string name, string value)> { ("Drive", oldDrive) });
        throw;
      }
    }

    public void CopyDataDirectory(string oldDrive, string newDrive, string folderName)
    {
      try
      {
        WorkflowManager.Instance.CopyDataDirectory(oldDrive, newDrive, folderName);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "CopyDataDirectory", e, new List<(string name, string value)> { ("Old drive", oldDrive), ("New drive", newDrive), ("Folder", folderName) });
        throw;
      }
    }

    /// <summary>
    /// documentIndex and documentCount are passed through unchanged, and the manager's integer
    /// result is returned. Only the two drives and the folder name go into the log values.
    /// </summary>
    public int CopyDataDirectoryDocuments(string oldDrive, string newDrive, string folderName, int documentIndex, int documentCount)
    {
      try
      {
        return WorkflowManager.Instance.CopyDataDirectoryDocuments(oldDrive, newDrive, folderName, documentIndex, documentCount);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "CopyDataDirectoryDocuments", e, new List<(string name, string value)> { ("Old drive", oldDrive), ("New drive", newDrive), ("Folder", folderName) });
        throw;
      }
    }
    /// <summary>
    /// Reads directly from the EvlaNia.Office manager, not from the MetaServer.Managers one.
    /// </summary>
    public string[] NonMsalOfficeUsers()
    {
      try
      {
        return EvlaNia.Office.OfficeManager.Instance.NonMsalOfficeUsers();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "NonMsalOfficeUsers", e);
        throw;
      }
    }
    /// <summary>
    /// Dispatches on an exact, case-sensitive managerName. For example, "box" does not match "Box".
    /// mode reaches only the Office and SharePoint managers; the other four take just the user
    /// name. An unknown or null name hits the default branch, and this method's own catch logs that
    /// exception as UserInfo and rethrows it.
    /// </summary>
    public byte[] UserInfo(string managerName, string userName, int mode)
    {
      try
      {
        switch (managerName)
        {
          case "Box":
            return EvlaNia.Actions.ExportToBox.BoxManager.Instance.UserInfo(userName);

          case "Enadoc":
            return EvlaNia.Actions.ExportToEnadoc.EnadocManager.Instance.UserInfo(userName);

          case "RestApi":
            return EvlaNia.Actions.ExportToRestApi.RestManager.Instance.UserInfo(userName);

          case "Gmail":
            return GmailManager.Instance.UserInfo(userName);

          case "Office":
            return EvlaNia.Office.OfficeManager.Instance.UserInfo(userName, mode);

          case "SharePoint":
            return SharePointManager.Instance.UserInfo(userName, mode);

          default:
            throw new Exception("Unknown manager: " + managerName);
        }
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "UserInfo", e);
        throw;
      }
    }
    /// <summary>
    /// Only Office and SharePoint receive userName and mode; Box, Enadoc, RestApi and Gmail get
    /// only the serialized bytes. As in UserInfo, an unmatched name throws into the local catch and
    /// is logged before rethrowing.
    /// </summary>
    public void SaveUserInfo(string managerName, string userName, byte[] userBytes, int mode)
    {
      try
      {
        switch (managerName)
        {
          case "Box":
            EvlaNia.Actions.ExportToBox.BoxManager.Instance.SaveUserInfo(userBytes);
            break;

          case "Enadoc":
            EvlaNia.Actions.ExportToEnadoc.EnadocManager.Instance.SaveUserInfo(userBytes);
            break;

          case "RestApi":
            EvlaNia.Actions.ExportToRestApi.RestManager.Instance.SaveUserInfo(userBytes);
            break;

          case "Gmail":
              GmailManager.Instance.SaveUserInfo(userBytes);
            break;

          case "Office":
            EvlaNia.Office.OfficeManager.Instance.SaveUserInfo(userName, userBytes, mode);
            break;

          case "SharePoint":
            SharePointManager.Instance.SaveUserInfo(userName, userBytes, mode);
            break;

          default:
            throw new Exception("Unknown manager: " + managerName);
        }
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "SaveUserInfo", e);
        throw;
      }
    }

    public Guid[] ListWorkflowIds()
    {
      try
      {
        return WorkflowManager.Instance.ListWorkflowIds();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ListWorkflowIds", e);
        throw;
      }
    }

    /// <summary>
    /// Returns null when the manager has no definition for the id. Time is the last-write time of
    /// the workflow file, in local time. For a missing file, File.GetLastWriteTime returns a fixed
    /// placeholder time instead of throwing.
    /// </summary>
    public RemoteWorkflow WorkflowHeader(Guid workflowId)
    {
      try
      {
        var workflowDefinition = WorkflowManager.Instance.GetWorkflowDefinition(workflowId);
        if (workflowDefinition != null)
        {
          return new RemoteWorkflow
          {
            Id = workflowDefinition.WorkflowId,
            Time = File.GetLastWriteTime(WorkflowManager.Instance.WorkflowFileName(workflowId)),
            Name = workflowDefinition.Name,
            Description = workflowDefinition.Description,
            Enabled = workflowDefinition.Enabled,
            Active = workflowDefinition.Active
          };
        }
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "WorkflowHeader", e, new List<(string name, string value)> { ("Workflow Id", workflowId.ToString()) });
        throw;
      }
      return null;
    }

    /// <summary>
    /// This method has no try/catch, so manager exceptions reach the caller without a log entry.
    /// </summary>
    public int[] WorkflowCounts()
    {
      return WorkflowManager.Instance.WorkflowCounts();
    }

    /// <summary>
    /// apply and both id arrays are forwarded unchanged. The cache refresh runs only after the
    /// manager returns, so a throwing change skips the refresh and is not logged here.
    /// </summary>
    public int[] ChangeWorkflows(bool apply, Guid[] deleteWorkflowIds, Guid[] activateWorkflowIds)
    {
      var counts = WorkflowManager.Instance.ChangeWorkflows(apply, deleteWorkflowIds, activateWorkflowIds);
      RestApiLoopBackService.RefreshWorkflowCache();
      return counts;
    }
    /// <summary>
    /// The new workflow's id comes from the manager. sourceWorkflowId is forwarded to it, and the
    /// REST workflow cache is refreshed before the id is returned.
    /// </summary>
    public Guid CreateWorkflow(string name, string description, Guid sourceWorkflowId)
    {
      var workflowId = WorkflowManager.Instance.CreateWorkflow(name, description, sourceWorkflowId);
      RestApiLoopBackService.RefreshWorkflowCache();
      return workflowId;
    }
    /// <summary>
    /// The REST workflow cache is refreshed only after the rename succeeds. A thrown exception
    /// skips the refresh.
    /// </summary>
    public void RenameWorkflow(Guid workflowId, string name)
    {
      WorkflowManager.Instance.RenameWorkflow(workflowId, name);
      RestApiLoopBackService.RefreshWorkflowCache();
    }
    /// <summary>
    /// As with rename, the REST workflow cache is refreshed only when the manager's delete returns
    /// normally.
    /// </summary>
    public void DeleteWorkflow(Guid workflowId)
    {
      WorkflowManager.Instance.DeleteWorkflow(workflowId);
      RestApiLoopBackService.RefreshWorkflowCache();
    }


    /// <summary>
    /// Copies each queue's progress into a RemoteQueueStatus and adds two process memory figures.
    /// importersOnly is forwarded to choose which queues the manager reports. Status is cast to int
    /// for transport.
    /// </summary>
    public RemoteSystemStatus SystemStatus(bool importersOnly)
    {
      try
      {
        var queueStatuses = new List<RemoteQueueStatus>();
        // Each progress object is locked while its eight fields are copied, so they are read under
        // that object's monitor. The snapshot is consistent only with respect to writers that lock
        // the same object.
        foreach (var queueProgress in WorkflowManager.Instance.QueueStatuses(importersOnly))
          lock (queueProgress)
            queueStatuses.Add(new RemoteQueueStatus
            {
              Id = queueProgress.Id,
              Description = queueProgress.Description,
              WorkflowId = queueProgress.WorkflowId,
              LastCall = queueProgress.LastCall,
              Message = queueProgress.Message,
              LastTimeApplied = queueProgress.LastTimeApplied,
              LastApplied = queueProgress.LastApplied,
              Status = (int)queueProgress.Status
            });
        // Both figures are in bytes. Element 0 is PrivateMemorySize64, the current private
        // allocation; element 1 is PeakWorkingSet64, the highest working set since the process
        // started.
        var process = Process.GetCurrentProcess();
        return new RemoteSystemStatus
        {
          MemoryUsage = new[] { process.PrivateMemorySize64, process.PeakWorkingSet64 },
          QueueStatuses = queueStatuses.ToArray()
        };
      }
      catch (Exception e)
      {
        // Failures are logged under the operation name QueueStatuses.
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "QueueStatuses", e);
        throw;
      }
    }
    /// <summary>
    /// Combines the stored folder settings with the system's current network connections from
    /// RaltaVik.NetworkConnection, mapping each connection to a RemoteSystemFolder. There is no
    /// try/catch, so errors propagate without a log entry.
    /// </summary>
    public RemoteNetworkFolders NetworkFolders()
    {
      var serverSettings = ServerSettings.Instance;
      return new RemoteNetworkFolders
      {
        FolderMessage = serverSettings.FolderMessage,
        FolderTimeoutMinutes = serverSettings.FolderTimeoutMinutes,
        MetaServerFolders = serverSettings.NetworkFolders,
        SystemFolders = RaltaVik.NetworkConnection.Connections().Select(systemFolder => new RemoteSystemFolder
        {
          Folder = systemFolder.Folder,
          Drive = systemFolder.Drive,
          DisplayType = systemFolder.DisplayType,
          Type = systemFolder.Type
        }).ToArray()
      };
    }
    /// <summary>
    /// Writes the two settings directly. Unlike SetServerInfo, it sends no ServerSettingChanged
    /// notification.
    /// </summary>
    public void SetNetworkMessage(bool message, int timeoutMinutes)
    {
      var serverSettings = ServerSettings.Instance;
      serverSettings.FolderMessage = message;
      serverSettings.FolderTimeoutMinutes = timeoutMinutes;
    }
    /// <summary>
    /// Only MetaServerFolders is read from the argument; its message, timeout and SystemFolders are
    /// ignored. test is forwarded to ServerSettings, and its string array is returned.
    /// </summary>
    public string[] SetNetworkFolders(RemoteNetworkFolders networkFolders, bool test)
    {
      // Import is paused around the change only if it was running. Remembering the earlier state
      // means an import that was already paused stays paused afterwards.
      var pause = WorkflowManager.Instance.IsImportPaused();
      if (!pause)
      {
        WorkflowManager.Instance.PauseImport(true);
        // A fixed 500 ms delay after pausing gives running import work time to react before the
        // folders change. It does not wait for that work to finish.
        Thread.Sleep(500);
      }
      var result = ServerSettings.Instance.SetNetworkFolders(networkFolders.MetaServerFolders, test);
      if (!pause)
      {
        // Import is resumed only when this method was the one that paused it.
        WorkflowManager.Instance.PauseImport(false);
      }
      return result;
    }
    /// <summary>
    /// The lookup by user name is done entirely by ServerSettings.
    /// </summary>
    public string[] UserMetaServerGroups(string userName)
    {
      return ServerSettings.Instance.UserMetaServerGroups(userName);
    }
    public RemoteMetaServerGroups MetaServerGroups()
    {
      return ServerSettings.Instance.MetaServerGroups;
    }
    /// <summary>
    /// Replaces the whole group object in ServerSettings in one assignment.
    /// </summary>
    public void SetMetaServerGroups(RemoteMetaServerGroups metaServerGroups)
    {
      ServerSettings.Instance.MetaServerGroups = metaServerGroups;
    }
    /// <summary>
    /// Merges the client's group names with the user's domain groups and returns them sorted. The
    /// lookup is attempted only when MsEnvironment.DomainName is non-empty. Any failure, such as a
    /// local non-domain user, is swallowed, and the client names are still returned. Example:
    /// client ["Sales", "Admins"] plus domain groups ["Admins", "Staff"] gives ["Admins", "Sales",
    /// "Staff"].
    /// </summary>
    public string[] ADGroupNames(string[] clientGroupNames, string userName)
    {
      var groupNames = new List<string>(clientGroupNames);
      try
      {
        if (!string.IsNullOrEmpty(MsEnvironment.DomainName))
        {
          // The context is created with no domain name given. The using blocks dispose both the
          // context and the found principal.
          using (var principalContext = new PrincipalContext(ContextType.Domain))
          {
            using (var userPrincipal = UserPrincipal.FindByIdentity(principalContext, userName))
            {
              if (userPrincipal != null)
              {
                // GetGroups yields the groups the user belongs to directly; nested memberships are
                // not expanded here.
                var groups = userPrincipal.GetGroups();
                foreach (var group in groups)
                {
                  // List.Contains compares strings ordinally and case-sensitively, so two names
                  // that differ only in case are both kept.
                  if (!groupNames.Contains(group.Name))
                  {
                    groupNames.Add(group.Name);
                  }
                }
              }
            }
          }
        }
      }
      catch
      {
        // 本地用户的话，不是域用户，会报错
      }
      // List.Sort uses the default culture-sensitive string comparer, so the order can vary with
      // the server's locale.
      groupNames.Sort();
      return groupNames.ToArray();
    }

    /// <summary>
    /// Adds the direct user members of a domain group to the client's list. Unlike ADGroupNames, it
    /// takes the domain from System.Environment.UserDomainName and does not sort. Client names come
    /// first, then new members in enumeration order.
    /// </summary>
    public string[] ADGroupMembers(string[] clientGroupMembers, string groupName)
    {
      string domainName = System.Environment.UserDomainName;
      var groupMembers = new List<string>(clientGroupMembers);
      // For a non-domain account, the domain lookup below fails and the outer catch returns the
      // client list unchanged.
      if (!string.IsNullOrEmpty(domainName))
      {
        try
        {
          using (var domainContext = new PrincipalContext(ContextType.Domain, domainName))
          {
            using (var groupPrincipal = GroupPrincipal.FindByIdentity(domainContext, groupName))
            {
              // GroupPrincipal.Members lists direct members only; a null group, meaning no match,
              // leaves the list as the client sent it.
              if (groupPrincipal != null)
                foreach (var principal in groupPrincipal.Members)
                {
                  // A failure while reading one member's type or name skips only that member. A
                  // failure of the enumeration itself reaches the outer catch and ends the loop.
                  try
                  {
                    // Only UserPrincipal members are added. Nested groups and computer principals
                    // are skipped.
                    if (principal is UserPrincipal)
                    {
                      var memberName = principal.Name;
                      if (!groupMembers.Contains(memberName))
                        groupMembers.Add(memberName);
                    }


                  }
                  catch
                  {
                  }
                }
            }
          }
        }
        catch
        {
          // 本地用户的话，不是域用户，会报错，因此这里什么也不做，就直接返回
        }
      }
      return groupMembers.ToArray();
    }
    /// <summary>
    /// Applies one named setting. SI keys go to ServerSettings, to WorkflowManager queue limits or
    /// to DocumentManager; Px keys go to the proxy settings. Convert turns the string value into
    /// the target type: a non-numeric or non-boolean string throws FormatException before any
    /// setter runs, and null converts to 0 or false. Example: "SI.MaxTifQueues" with "4" calls
    /// SetTifQueues(4).
    /// </summary>
    public void SetServerInfo(string key, string value)
    {
      switch (key)
      {
        case "SI.ServerDrive":
          ServerSettings.Instance.ServerDrive = value;
          break;
        case "SI.MaxTifQueues":
          // Each queue limit is applied through a WorkflowManager setter rather than a stored
          // field, leaving the manager to adjust its queues to the new count.
          WorkflowManager.Instance.SetTifQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxMrcQueues":
          WorkflowManager.Instance.SetMrcQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxSearchablePdfQueues":
          WorkflowManager.Instance.SetSearchablePdfQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxSearchablePagesInParallel":
          // Parallel searchable pages is a plain stored setting, unlike the queue limits around
          // it.
          ServerSettings.Instance.SearchablePagesInParallel = Convert.ToInt32(value);
          break;
        case "SI.MaxExportToBoxQueues":
          WorkflowManager.Instance.SetExportToBoxQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxExportToEnadocQueues":
          WorkflowManager.Instance.SetExportToEnadocQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxEditVrsQueues":
          WorkflowManager.Instance.SetEditVrsQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxExtractQueues":
          WorkflowManager.Instance.SetExtractQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxPreprocessQueues":
          WorkflowManager.Instance.SetPreprocessQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxScaleQueues":
          WorkflowManager.Instance.SetScaleQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxSeparateClassifyQueues":
          WorkflowManager.Instance.SetSeparateClassifyQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxSeparateQueues":
          WorkflowManager.Instance.SetSeparateQueues(Convert.ToInt32(value));
          break;
        case "SI.MaxDocumentCount":
          DocumentManager.Instance.SetMaxDocumentCount(Convert.ToInt32(value));
          // Only the document-count limit also restarts the REST API, on top of the change
          // notification at the end.
          RestApiLoopBackService.RestartRestApi();
          break;
        case "SI.MaxPriorityDocumentCount":
          DocumentManager.Instance.SetMaxPriorityDocumentCount(Convert.ToInt32(value));
          break;
        case "SI.LoadBalancing":
          // Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding
          // whitespace. "1" or "yes" throws FormatException.
          DocumentManager.Instance.SetLoadBalancing(Convert.ToBoolean(value));
          break;
        case "SI.MaxLoadBalancingCount":
          DocumentManager.Instance.SetMaxLoadBalancingCount(Convert.ToInt32(value));
          break;
        case "SI.DocumentTimeoutMinutes":
          DocumentManager.Instance.SetDocumentTimeout(Convert.ToInt32(value));
          break;
        case "SI.ClientActivesOnly":
          ServerSettings.Instance.ClientActivesOnly = Convert.ToBoolean(value);
          break;
        case "SI.ClientErrorManagement":
          ServerSettings.Instance.ClientErrorManagement = Convert.ToBoolean(value);
          break;
        case "SI.ClientOrganizer":
          ServerSettings.Instance.ClientOrganizer = Convert.ToBoolean(value);
          break;
        case "SI.ClientWorkflows":
          ServerSettings.Instance.ClientWorkflows = Convert.ToBoolean(value);
          break;
        case "SI.ClientSkipDocuments":
          ServerSettings.Instance.ClientSkipDocuments = Convert.ToBoolean(value);
          break;
        case "SI.ClientOkAll":
          ServerSettings.Instance.ClientOkAll = Convert.ToBoolean(value);
          break;
        case "SI.ClientOkSelected":
          ServerSettings.Instance.ClientOkSelected = Convert.ToBoolean(value);
          break;
        case "SI.ClientUnreserve":
          ServerSettings.Instance.ClientUnreserve = Convert.ToBoolean(value);
          break;
        case "SI.ClientValidateReservedOnly":
          ServerSettings.Instance.ClientValidateReservedOnly = Convert.ToBoolean(value);
          break;
        case "SI.LicenseReminder":
          // The reminder value is stored as the raw string without conversion.
          ServerSettings.Instance.LicenseReminder = value;
          break;

        case "Px.ProxyType":
          ServerSettings.Instance.ProxyType = Convert.ToInt32(value);
          break;
        case "Px.ProxyHost":
          ServerSettings.Instance.ProxyHost = value;
          break;
        case "Px.ProxyPort":
          ServerSettings.Instance.ProxyPort = Convert.ToInt32(value);
          break;
        case "Px.ProxyUserName":
          ServerSettings.Instance.ProxyUserName = value;
          break;
        case "Px.ProxyPassword":
          // The proxy password is stored as received.
          ServerSettings.Instance.ProxyPassword = value;
          break;
      }
      // Called for every key, including keys that matched no case. It is skipped only when a
      // conversion or a setter throws.
      RestApiLoopBackService.ServerSettingChanged(key);
    }
    public bool HasDocument(Guid workflowId)
    {
      return DocumentManager.Instance.HasDocument(workflowId);
    }
    public int[] Documents()
    {
      return DocumentManager.Instance.DocumentCounts();
    }
    /// <summary>
    /// Counts are returned as a jagged array exactly as DocumentManager builds them for this user,
    /// these groups, workflows and action ids.
    /// </summary>
    public int[][] DocumentCounts(string userName, string[] groupNames, Workflows workflows, Guid[] actionIds)
    {
      return DocumentManager.Instance.DocumentCounts(userName, groupNames, workflows, actionIds);
    }
    public Dictionary<Guid, int[]> WorkflowsDocumentCounts()
    {
      return DocumentManager.Instance.WorkflowsDocumentCounts();
    }
    /// <summary>
    /// Pages through one workflow's document ids. previousDocumentId marks where the previous page
    /// ended and count sets the page size, and both are forwarded. On failure, the previous id is
    /// logged in the form WfDocument.DocumentStringId gives.
    /// </summary>
    public DateTime[] ListWfDocumentIds(Guid workflowId, DateTime previousDocumentId, bool locked, int count)
    {
      try
      {
        return DocumentManager.Instance.ListWorkflowDocumentIds(workflowId, previousDocumentId, locked, count);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ListWorkflowDocumentIds", e, new List<(string name, string value)> { ("Workflow Id", workflowId.ToString()), ("Document Id", WfDocument.DocumentStringId(previousDocumentId)), ("Count", count.ToString()) });
        throw;
      }
    }
    public Dictionary<Guid, int> QueuesDocumentCounts()
    {
      return DocumentManager.Instance.QueuesDocumentCounts();
    }
    /// <summary>
    /// Paging across workflows uses a RemoteDocumentId that pairs an action id with a document id.
    /// Both are logged on failure, together with count.
    /// </summary>
    public DateTime[] ListDocumentIds(Workflows workflows, RemoteDocumentId previousDocument, bool locked, int count)
    {
      try
      {
        return DocumentManager.Instance.ListDocumentIds(workflows, previousDocument, locked, count);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ListDocumentIds", e, new List<(string name, string value)> { ("Action Id", previousDocument.ActionId.ToString()), ("Document Id", WfDocument.DocumentStringId(previousDocument.Id)), ("Count", count.ToString()) });
        throw;
      }
    }

    /// <summary>
    /// Every filter input is logged on failure, with groupNames and filterValues joined by ", ".
    /// </summary>
    public DateTime[] ListFilteredDocumentIds(Workflows workflows, RemoteDocumentId previousDocument, bool locked, int count, bool onlyMine, string userName, string[] groupNames, string filterFieldName, string[] filterValues)
    {
      try
      {
        return DocumentManager.Instance.ListFilteredDocumentIds(workflows, previousDocument, locked, count, onlyMine, userName, groupNames, filterFieldName, filterValues);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ListFilteredDocumentIds", e, new List<(string name, string value)> { ("Action Id", previousDocument.ActionId.ToString()), ("Document Id", WfDocument.DocumentStringId(previousDocument.Id)), ("Count", count.ToString()), ("User", userName), ("Groups", string.Join(", ", groupNames)), ("Only Mine", onlyMine.ToString()), ("Filter Name", filterFieldName), ("Filter Values", string.Join(", ", filterValues)) });
        throw;
      }
    }
    /// <summary>
    /// Pages through the MetaServer exception log, starting from previousException, with count
    /// forwarded to LogException.
    /// </summary>
    public DateTime[] ListExceptions(DateTime previousException, int count)
    {
      return LogException.ListExceptions("MetaServer", previousException, count);
    }
    /// <summary>
    /// The action index the manager reports through its out parameter is discarded; only the header
    /// object is returned.
    /// </summary>
    public RemoteDocument DocumentHeader(RemoteDocumentId documentId)
    {
      int actionIndex;
      return DocumentManager.Instance.GetDocumentHeader(documentId, out actionIndex, "Get header of");
    }
    /// <summary>
    /// keepTimeStamp is passed in the id form that WfDocument.NormalizeId produces. The workflow
    /// cache is refreshed only after a successful restore. Failures are logged as
    /// Workflows.RestoreSets, apart from the set-based RestoreSets below.
    /// </summary>
    public void RestoreWorkflowSets(Guid workflowId, DateTime keepTimeStamp)
    {
      try
      {
        DocumentManager.Instance.RestoreSets(workflowId, WfDocument.NormalizeId(keepTimeStamp));
        RestApiLoopBackService.RefreshWorkflowCache();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "Workflows.RestoreSets", e);
        throw;
      }
    }
    /// <summary>
    /// keepTimeStamp is normalized as in RestoreWorkflowSets. processedCount comes back through the
    /// out parameter, and the return value is the manager's own result.
    /// </summary>
    public int ProcessDocuments(Guid workflowId, DateTime keepTimeStamp, bool delete, int documentCount, out int processedCount)
    {
      try
      {
        return DocumentManager.Instance.ProcessDocuments(workflowId, WfDocument.NormalizeId(keepTimeStamp), delete, documentCount, out processedCount);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ProcessDocuments", e);
        throw;
      }
    }
    /// <summary>
    /// Takes explicit set ids instead of a workflow and time stamp, and returns the manager's
    /// DateTime array.
    /// </summary>
    public DateTime[] RestoreSets(DateTime[] setIds)
    {
      try
      {
        return DocumentManager.Instance.RestoreSets(setIds);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "RestoreSets", e);
        throw;
      }
    }
    /// <summary>
    /// Logged as Documents.ReloadWorkflow so it can be told apart from the workflow-level
    /// operations.
    /// </summary>
    public DateTime[] ReloadWorkflow(DateTime[] documentIds)
    {
      try
      {
        return DocumentManager.Instance.ReloadWorkflow(documentIds);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "Documents.ReloadWorkflow", e);
        throw;
      }
    }
    /// <summary>
    /// The user, groups and computer name are forwarded with the ids, and the manager's DateTime
    /// array is returned unchanged.
    /// </summary>
    public DateTime[] OkDocuments(RemoteDocumentIdEx[] documentIds, string userName, string[] groupNames, string computerName)
    {
      try
      {
        return DocumentManager.Instance.OkDocuments(documentIds, userName, groupNames, computerName);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "OkDocuments", e);
        throw;
      }
    }
    public DateTime[] DeleteDocuments(RemoteDocumentIdEx[] documentIds, string userName, string[] groupNames, string computerName)
    {
      try
      {
        return DocumentManager.Instance.DeleteDocuments(documentIds, userName, groupNames, computerName);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DeleteDocuments", e);
        throw;
      }
    }
    /// <summary>
    /// This entry point always passes 0 as the manager's second argument; userName is forwarded.
    /// </summary>
    public DateTime[] ReserveDocuments(RemoteDocumentId[] documentIds, string userName)
    {
      try
      {
        return DocumentManager.Instance.ReserveDocuments(documentIds, 0, userName);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ReserveDocuments", e);
        throw;
      }
    }
    public DateTime[] UnreserveDocuments(RemoteDocumentId[] documentIds)
    {
      try
      {
        return DocumentManager.Instance.UnreserveDocuments(documentIds);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "UnreserveDocuments", e);
        throw;
      }
    }
    /// <summary>
    /// Previous-document navigation is the filtered open with next false, reservedFirst false and
    /// an empty filter: an empty field name and zero values.
    /// </summary>
    public RemoteDocument OpenPrevDocument(Workflows workflows, RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly)
    {
      return OpenFilteredDocument(workflows, documentId, userName, groupNames, reservedOnly, false, false, string.Empty, new string[0]);
    }
    /// <summary>
    /// Next-document navigation is the same filtered open with next true and the caller's
    /// reservedFirst.
    /// </summary>
    public RemoteDocument OpenNextDocument(Workflows workflows, RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly, bool reservedFirst)
    {
      return OpenFilteredDocument(workflows, documentId, userName, groupNames, reservedOnly, reservedFirst, true, string.Empty, new string[0]);
    }
    /// <summary>
    /// Returns null when the manager finds no document. Otherwise the document is converted using
    /// the action index the manager reports. Every failure, lock errors included, is logged with
    /// the document id formatted as yyyy/MM/dd HH:mm:ss.fff in the invariant culture.
    /// </summary>
    public RemoteDocument OpenFilteredDocument(Workflows workflows, RemoteDocumentId documentId, string userName, string[] groupNames, bool reservedOnly, bool reservedFirst, bool next, string filterFieldName, string[] filterValues)
    {
      try
      {
        int actionIndex;
        var document = DocumentManager.Instance.OpenFilteredDocument(workflows, documentId, userName, groupNames, reservedOnly, reservedFirst, next, filterFieldName, filterValues, out actionIndex);
        if (document != null)
          return RemoteDocument(documentId.ActionId, document, actionIndex);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "OpenFilteredDocument", e, new List<(string name, string value)> { ("Action Id", documentId.ActionId.ToString()), ("Document Id", documentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)) });
        throw;
      }
      return null;
    }
    //對文件進行指定的操作類型:OpenDocument（開啟啟文件）
    public RemoteDocument OpenDocument(RemoteDocumentId documentId, string userName, string[] groupNames, int actionIndex, bool checkReserved)
    { 
      try
      {
        // actionIndex is passed by ref, so the manager can change it. The updated value selects
        // the action in RemoteDocument and is the one logged.
        var document = DocumentManager.Instance.OpenDocument(documentId, userName, groupNames, ref actionIndex, checkReserved);
        if (document != null)
          return RemoteDocument(documentId.ActionId, document, actionIndex);
      }
      catch (Exception e)
      {
        // Locked, not available, not found and reserved documents are rethrown to the client
        // without a log entry; any other exception is logged first.
        if (!(e is DocumentLockedException || e is DocumentNotAvailableException || e is DocumentNotFoundException || e is DocumentReservedException))
          LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "OpenDocument", e, new List<(string name, string value)> { ("Action Id", documentId.ActionId.ToString()), ("Document Id", documentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)), ("Action index", actionIndex.ToString()) });
        throw;
      }
      return null;
    }
    /// <summary>
    /// Builds the object sent to clients from a loaded document. actionIndex must be valid for both
    /// the definition's Actions and the status's ActionsStates; otherwise the indexing throws, and
    /// the error is logged with the document. Email is true only for a non-empty email UniqueId,
    /// but the header and attachments are read either way. Building DocumentActionSettings can load
    /// field values from disk into the passed document.
    /// </summary>
    internal static RemoteDocument RemoteDocument(Guid actionId, WfDocument document, int actionIndex)
    {
      try
      {
        return new RemoteDocument
        {
          DocumentId = new RemoteDocumentId { ActionId = actionId, Id = document.Id },
          SetId = document.SetInfo.Id,
          WorkflowId = document.WorkflowDefinition.WorkflowId,
          WorkflowName = document.WorkflowDefinition.Name,
          ActionIndex = actionIndex,
          ActionSettings = ActionSettings(document.WorkflowDefinition.Actions[actionIndex]),
          ActionStatusSettings = document.WorkflowStatus.ActionsStates[actionIndex].Settings,
          ValidatedAs = (int)document.Validated.ValidatedAs,
          ErrorNumber = document.Validated.ErrorNumber,
          ErrorMessage = document.Validated.ErrorMessage,
          ErrorException = document.Validated.ErrorException,
          ActionPath = ActionPath(document.History),
          ReservedKey = document.ReserveKey,
          DuplicateNumber = document.DuplicateNumber,
          Email = !string.IsNullOrEmpty(document.Email.UniqueId),
          EmailDate = document.Email.Header.Date,
          EmailFrom = Emails(document.Email.Header.From),
          EmailTo = Emails(document.Email.Header.To),
          EmailCc = Emails(document.Email.Header.Cc),
          EmailSubject = document.Email.Header.Subject,
          HasAttachments = document.Email.Attachments.Length > 0,
          SelectedAttachments = document.Validated.SelectedAttachments,
          SelectedLinks = SelectedLinks(document.Validated.SelectedLinks),
          Classified = Classified(document.Classified),
          DocumentActionSettings = DocumentActionSettings(actionId, document),
          ImportedDocument = DiskDocument(document.DiskDocument),
          FileFormat = (int)document.FileFormat,
          PdfFormat = (int)document.PdfFormat
        };
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "NewRemoteDocument", e, document, new List<(string name, string value)> { ("Action index", actionIndex.ToString()) });
        throw;
      }
    }
    /// <summary>
    /// The bytes travel in RemoteDocument.ActionSettings using the TextSerializer encoding.
    /// </summary>
    internal static byte[] ActionSettings(IActionSettings settings)
    {
      return TextSerializer.ToBytes(settings);
    }
    /// <summary>
    /// Only HistoryClose entries are kept, in history order. Every other history item is skipped.
    /// </summary>
    private static ActionPathInfo[] ActionPath(List<IHistoryItem> history)
    {
      return history.OfType<HistoryClose>().Select(closeAction => new ActionPathInfo
      {
        NextIndex = closeAction.NextActionIndex,
        Index = closeAction.ActionIndex,
        EditingIndex = closeAction.ActionEditingIndex,
        Label = closeAction.ActionLabel,
        At = closeAction.At
      }).ToArray();
    }
    /// <summary>
    /// The source must not be null, since LINQ Select throws ArgumentNullException on a null
    /// sequence.
    /// </summary>
    private static RemoteEmail[] Emails(IEnumerable<EmailAddress> emails)
    {
      return emails.Select(email => new RemoteEmail
      {
        DisplayName = email.DisplayName,
        Address = email.Address
      }).ToArray();
    }
    /// <summary>
    /// Only each link's Url is kept.
    /// </summary>
    private static string[] SelectedLinks(IEnumerable<Link> links)
    {
      return links.Select(link => link.Url).ToArray();
    }
    private static byte[] Classified(Classified classified)
    {
      return TextSerializer.ToBytes(classified);
    }
    /// <summary>
    /// Packs a document's action-specific data, starting with an integer tag chosen by action type
    /// id: 1 for Validate or ValidateSkipped, 2 for Organize or OrganizeSkipped, 3 for Error, 4
    /// otherwise. The field values always follow the tag. Tags 1 and 2 then add the document's
    /// SeparateDocuments, and tag 3 adds the workflow's field definitions. Example: an Error id
    /// gives 3, the field values, then WorkflowDefinition.Fields.
    /// </summary>
    private static byte[] DocumentActionSettings(Guid actionId, WfDocument document)
    {
      var documentManager = DocumentManager.Instance;

      // Field values are loaded lazily. If not yet loaded, they are read from the document's file
      // through DeserializeDocument, and ValuesLoaded is set so later calls reuse them.
      if (!document.ValuesLoaded)
      {
        document.FieldValues = documentManager.DeserializeDocument(documentManager.DocumentFileName(document.Id)).FieldValues;
        document.ValuesLoaded = true;
      }
      using (var stream = new MemoryStream())
      {
        using (var textSerializer = new TextSerializer(stream))
        {
          // Each comparison creates a fresh settings object just to read its TypeId, so actionId
          // is compared as an action type id.
          if (actionId.Equals(new EvlaNia.Actions.Validate.ValidateSettings().TypeId) || actionId.Equals(new EvlaNia.Actions.ValidateSkipped.ValidateSkippedSettings().TypeId))
          {
            var separateDocuments = documentManager.SeparateDocuments(document.Id);
            textSerializer.Write(1);
            WfDocument.SerializeFieldValues(textSerializer, document.FieldValues);
            textSerializer.Write(separateDocuments);
          }
          else if (actionId.Equals(new EvlaNia.Actions.Organize.OrganizeSettings().TypeId) || actionId.Equals(new EvlaNia.Actions.OrganizeSkipped.OrganizeSkippedSettings().TypeId))
          {
            var separateDocuments = documentManager.SeparateDocuments(document.Id);
            textSerializer.Write(2);
            WfDocument.SerializeFieldValues(textSerializer, document.FieldValues);
            textSerializer.Write(separateDocuments);
          }
          else if (actionId.Equals(new EvlaNia.Actions.Error.ErrorSettings().TypeId))
          {
            textSerializer.Write(3);
            WfDocument.SerializeFieldValues(textSerializer, document.FieldValues);
            textSerializer.Write(document.WorkflowDefinition.Fields);
          }
          else
          {
            textSerializer.Write(4);
            WfDocument.SerializeFieldValues(textSerializer, document.FieldValues);
          }

          // The stream is rewound and copied into an array sized to its length. The int cast
          // limits this to streams below 2 GB.
          stream.Position = 0L;
          var bytes = new byte[stream.Length];
          stream.Read(bytes, 0, (int)stream.Length);
          return bytes;
        }
      }
    }
    private static byte[] DiskDocument(DiskDocument diskDocument)
    {
      return TextSerializer.ToBytes(diskDocument);
    }
    /// <summary>
    /// Decodes the field values a client returns on close, and null bytes give null. For Validate
    /// and ValidateSkipped, the leading integer must be 1, the tag DocumentActionSettings writes
    /// for them, and the field values follow. For Error, values are likewise read only when the
    /// leading integer is 1. Every other action or tag returns null, which then reaches
    /// CloseDocument as the field values.
    /// </summary>
    private static IDictionary<Guid, FieldValue> GetFieldValues(Guid actionId, byte[] documentActionSettings)
    {
      if (documentActionSettings == null)
        return null;
      var settingsId = actionId.Equals(new EvlaNia.Actions.Validate.ValidateSettings().TypeId) || actionId.Equals(new EvlaNia.Actions.ValidateSkipped.ValidateSkippedSettings().TypeId);
      if (settingsId)
      {
        using (var textDeserializer = new TextDeserializer(documentActionSettings))
        {
          if (textDeserializer.ReadInt32() == 1)
            return WfDocument.DeserializeFieldValues(textDeserializer);
        }
      }
      else if (actionId.Equals(new EvlaNia.Actions.Error.ErrorSettings().TypeId))
        using (var textDeserializer = new TextDeserializer(documentActionSettings))
        {
          if (textDeserializer.ReadInt32() == 1)
            return WfDocument.DeserializeFieldValues(textDeserializer);
        }
      return null;
    }
    /// <summary>
    /// For Organize and OrganizeSkipped, reads the leading integer and returns the
    /// SeparateDocuments read right after it only when that integer is 3. Every other case,
    /// including null bytes, returns null.
    /// </summary>
    private static SeparateDocuments GetSeparateDocuments(Guid actionId, byte[] documentActionSettings)
    {
      if (documentActionSettings == null)
        return null;
      if (actionId.Equals(new EvlaNia.Actions.Organize.OrganizeSettings().TypeId) || actionId.Equals(new EvlaNia.Actions.OrganizeSkipped.OrganizeSkippedSettings().TypeId))
      {
        using (var textDeserializer = new TextDeserializer(documentActionSettings))
        {
          if (textDeserializer.ReadInt32() == 3)
            return textDeserializer.Read<SeparateDocuments>();
        }
      }
      return null;
    }
    /// <summary>
    /// The RemoteDocument supplies the id, action index and action status settings it was opened
    /// with. The client's documentActionSettings bytes are decoded by the document's action id into
    /// field values and separate documents, either of which may be null. All the decoded data goes
    /// to DocumentManager.CloseDocument.
    /// </summary>
    public void CloseDocument(RemoteDocument document, string userName, bool duplicate, int nextActionOffsetIndex, int validatedAs, string validateComputerName, string validateUserName, int errorNumber, string errorMessage, bool selectedBody, int[] selectedAttachmentIndexes, string[] selectedLinks, byte[] documentActionSettings)
    {
      try
      {
        DocumentManager.Instance.CloseDocument(document.DocumentId, userName, document.ActionStatusSettings, duplicate, document.ActionIndex, nextActionOffsetIndex, validatedAs, validateComputerName, validateUserName, errorNumber, errorMessage, selectedBody, selectedAttachmentIndexes, selectedLinks, GetFieldValues(document.DocumentId.ActionId, documentActionSettings), GetSeparateDocuments(document.DocumentId.ActionId, documentActionSettings));
      }
      catch (Exception e)
      {
        // Lock-related exceptions are rethrown without logging. A DocumentNotFoundException with
        // nextActionOffsetIndex equal to 1 is written as a warning; any other exception is written
        // as an error. Example: closing a vanished document with offset 1 logs a warning, but with
        // offset 0 it logs an exception.
        if (!(e is DocumentLockedException || e is ExpectingDocumentLockException))
          if (e is DocumentNotFoundException && 1 == nextActionOffsetIndex)
            LogException.WriteWarning("MetaServer", MetaServer.ServerValues(), Label, "CloseDocument", e, new List<(string name, string value)> { ("Document Id", document.DocumentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)) });
          else
            LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "CloseDocument", e, new List<(string name, string value)> { ("Document Id", document.DocumentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)) });
        throw;
      }
    }
    /// <summary>
    /// Follows the same flow and the same silently rethrown exceptions as OpenDocument, but
    /// actionIndex is passed by value, so the caller's index is used. Failures are logged under the
    /// operation name OpenDocument.
    /// </summary>
    public RemoteDocument LockDocument(RemoteDocumentId documentId, string userName, int actionIndex)
    {
      try
      {
        var document = DocumentManager.Instance.LockDocument(documentId, userName, actionIndex);
        if (document != null)
          return RemoteDocument(documentId.ActionId, document, actionIndex);
      }
      catch (Exception e)
      {
        if (!(e is DocumentLockedException || e is DocumentNotAvailableException || e is DocumentNotFoundException || e is DocumentReservedException))
          LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "OpenDocument", e, new List<(string name, string value)> { ("Action Id", documentId.ActionId.ToString()), ("Document Id", documentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)), ("Action index", actionIndex.ToString()) });
        throw;
      }
      return null;
    }
    public void UnlockDocument(RemoteDocumentId documentId, string userName)
    {
      try
      {
        DocumentManager.Instance.UnlockDocument(documentId, userName);
      }
      catch (Exception e)
      {
        // Lock-related exceptions are rethrown silently, a missing document is written as a
        // warning, and anything else as an error. Entries use the operation name CloseDocument.
        if (!(e is DocumentLockedException || e is ExpectingDocumentLockException))
          if (e is DocumentNotFoundException)
            LogException.WriteWarning("MetaServer", MetaServer.ServerValues(), Label, "CloseDocument", e, new List<(string name, string value)> { ("Document Id", documentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)) });
          else
            LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "CloseDocument", e, new List<(string name, string value)> { ("Document Id", documentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)) });
        throw;
      }
    }
    /// <summary>
    /// Master form calls go straight to WorkflowManager with no logging, so exceptions reach the
    /// caller unchanged.
    /// </summary>
    public string[] ListMasterForms(Guid workflowId)
    {
      return WorkflowManager.Instance.ListMasterForms(workflowId);
    }
    public void RenameMasterForm(Guid workflowId, string fileName, string newFileName)
    {
      WorkflowManager.Instance.RenameMasterForm(workflowId, fileName, newFileName);
    }
    public void DeleteMasterForms(Guid workflowId)
    {
      WorkflowManager.Instance.DeleteMasterForms(workflowId);
    }
    public void DeleteMasterForm(Guid workflowId, string fileName)
    {
      WorkflowManager.Instance.DeleteMasterForm(workflowId, fileName);
    }
    /// <summary>
    /// Copies from sourceWorkflowId into workflowId, in that argument order.
    /// </summary>
    public void CopyMasterForms(Guid sourceWorkflowId, Guid workflowId)
    {
      WorkflowManager.Instance.CopyMasterForms(sourceWorkflowId, workflowId);
    }
    /// <summary>
    /// A NotYetInstantiatedException raised while reading RunNowInfo is answered with a
    /// placeholder: an empty name and DateTime.MinValue for all three times. Other exceptions
    /// propagate without logging.
    /// </summary>
    public TaskRunNowInfo TaskRunNowInfo()
    {
      try
      {
        return TaskManager.Instance.RunNowInfo;
      }
      catch (NotYetInstantiatedException)
      {
        return new TaskRunNowInfo { Name = string.Empty, ScheduledTime = DateTime.MinValue, StartTime = DateTime.MinValue, EndTime = DateTime.MinValue };
      }
    }
    public Guid[] ListTaskIds()
    {
      try
      {
        return TaskManager.Instance.ListTaskIds();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ListTaskIds", e);
        throw;
      }
    }
    /// <summary>
    /// Returns null when the task manager has no definition for the id; the id is logged as 'Task
    /// Id' on failure.
    /// </summary>
    public RemoteTask TaskHeader(Guid taskId)
    {
      try
      {
        var taskDefinition = TaskManager.Instance.GetTaskDefinition(taskId);
        if (taskDefinition != null)
        {
          return new RemoteTask
          {
            Id = taskDefinition.TaskId,
            Name = taskDefinition.Name,
            Description = taskDefinition.Description,
            Enabled = taskDefinition.Enabled
          };
        }
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "TaskHeader", e, new List<(string name, string value)> { ("Task Id", taskId.ToString()) });
        throw;
      }
      return null;
    }

    /// <summary>
    /// Task changes trigger no REST cache refresh, unlike workflow changes.
    /// </summary>
    public void ChangeTasks(Guid[] deleteTaskIds, Guid[] activateTaskIds, Guid[] deactivateTaskIds)
    {
      TaskManager.Instance.ChangeTasks(deleteTaskIds, activateTaskIds, deactivateTaskIds);
    }
    public Guid CreateTask(string name, string description, Guid sourceTaskId)
    {
      return TaskManager.Instance.CreateTask(name, description, sourceTaskId);
    }
    public void RenameTask(Guid taskId, string name)
    {
      TaskManager.Instance.RenameTask(taskId, name);
    }
    public void DeleteTask(Guid taskId)
    {
      TaskManager.Instance.DeleteTask(taskId);
    }
    public void RunTask(Guid taskId)
    {
      TaskManager.Instance.RunTask(taskId);
    }
    /// <summary>
    /// Returns two arrays for the same userName: index 0 from WorkflowManager and index 1 from
    /// TaskManager. A failure in either manager fails the whole call.
    /// </summary>
    public Guid[][] Office365Users(string userName)
    {
      try
      {
        return new[] { WorkflowManager.Instance.Office365Users(userName), TaskManager.Instance.Office365Users(userName) };
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "Office365Users", e);
        throw;
      }
    }
    /// <summary>
    /// Same two-element layout as Office365Users: workflow ids first, then task ids, both for the
    /// given resource and key.
    /// </summary>
    public Guid[][] AzureResourceUsers(Guid resourceId, string key)
    {
      try
      {
        return new[] { WorkflowManager.Instance.AzureResourceUsers(resourceId, key), TaskManager.Instance.AzureResourceUsers(resourceId, key) };
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "AzureResourceUsers", e);
        throw;
      }
    }
    /// <summary>
    /// Sorted by Name with OrderBy's default string comparer. The resource type enum is sent as an
    /// int, and failures are logged as ListAzureResourceIds.
    /// </summary>
    public RemoteAzureResource[] ListAzureResources()
    {
      try
      {
        return (from resource in AzureResourceManager.Instance.ListAzureResources()
                select new RemoteAzureResource
                {
                  Id = resource.ResourceId,
                  Name = resource.Name,
                  ResourceType = (int)resource.ResourceType
                }).OrderBy(resource => resource.Name).ToArray();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ListAzureResourceIds", e);
        throw;
      }
    }
    public void DeleteAzureResource(Guid resourceId)
    {
      try
      {
        AzureResourceManager.Instance.DeleteResource(resourceId);
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DeleteAzureResource", e);
        throw;
      }
    }
    /// <summary>
    /// Each model's AzureName becomes Name and its DisplayName is kept. The order is the manager's.
    /// </summary>
    public RemoteFormModel[] ListAzureFormModels(Guid resourceId, string readModel)
    {
      try
      {
        return (from resource in AzureResourceManager.Instance.ListFormModels(resourceId, readModel)
                select new RemoteFormModel
                {
                  Name = resource.AzureName,
                  DisplayName = resource.DisplayName
                }).ToArray();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ListAzureFormModels", e);
        throw;
      }
    }
    /// <summary>
    /// Same mapping as the form models, but drawn from the classify model list for the resource and
    /// readModel.
    /// </summary>
    public RemoteFormModel[] ListAzureClassifyModels(Guid resourceId, string readModel)
    {
      try
      {
        return (from resource in AzureResourceManager.Instance.ListClassifyModels(resourceId, readModel)
                select new RemoteFormModel
                {
                  Name = resource.AzureName,
                  DisplayName = resource.DisplayName
                }).ToArray();
      }
      catch (Exception e)
      {
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ListAzureClassifyModels", e);
        throw;
      }
    }
  }
}
