/*
 * Wraps the server's remote operations for client code, each as one call on one of four WCF
 * service proxies. Each proxy's address is the caller's server URL plus a fixed service segment.
 * Every public method creates its own proxy, points it at that address and makes its call, then
 * closes the proxy on success or aborts it on failure; nothing is kept between calls. Failures
 * pass through HandleException, which logs them and turns an unreachable endpoint into
 * MetaServerNotFoundException. Most methods then rethrow the original; ADGroupNames returns an
 * empty array after HandleException, and UserMetaServerGroups returns one without logging. File
 * transfers stream through the transfer service: downloads are written to disk by DownloadFile,
 * uploads read a local file into the request, and the pause methods reuse SystemStatus to poll
 * queue states.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.AzureLib;
using EvlaNia.DebugInfo;
using EvlaNia.LicenseService;
using EvlaNia.ServerInfoService;
using EvlaNia.TransferService;
using EvlaNia.WorkflowService;
using AzureFormModel = EvlaNia.Actions.Extract.Extract.AzureForm.AzureFormModel;
using RemoteWorkflow = EvlaNia.WorkflowService.RemoteWorkflow;
using RemoteDocument = EvlaNia.WorkflowService.RemoteDocument;
using System.Security.Principal;
using System.DirectoryServices.AccountManagement;
using EvlaNia.Environment;

namespace EvlaNia
{
  namespace MetaServer
  {
    /// <summary>
    /// A static class with no fields, so every call depends only on its arguments; the base server
    /// URL is passed in each time rather than stored.
    /// </summary>
    public static class Server
    {
#region Client-Server communication

      /// <summary>
      /// Builds the endpoint address by plain concatenation, so serverUrl must already end with a
      /// slash. A base ending in '/' gives base + 'ServerInfoService/'; without the slash the
      /// segment is glued onto the last path part. The other three URL helpers follow the same
      /// rule.
      /// </summary>
      private static string ServerInfoServiceUrl(string serverUrl)
      {
        return serverUrl + @"ServerInfoService/";
      }

      /// <summary>
      /// License endpoint, used by Connect, IsConnected, Disconnect, ActiveUsers,
      /// ServerLicenseInfo, ComputerIdMatch and SaveLicense.
      /// </summary>
      private static string LicenseServiceUrl(string serverUrl)
      {
        return serverUrl + @"LicenseService/";
      }

      /// <summary>
      /// Workflow endpoint; the status, storage, workflow, task, group, document and master form
      /// calls all go through it.
      /// </summary>
      private static string WorkflowServiceUrl(string serverUrl)
      {
        return serverUrl + @"WorkflowService/";
      }

      /// <summary>
      /// Transfer endpoint, used only by the public Download and Upload methods that stream files.
      /// </summary>
      private static string TransferServiceUrl(string serverUrl)
      {
        return serverUrl + @"TransferService/";
      }

      /// <summary>
      /// Central error hook for every call. Logging failures are swallowed so they never replace
      /// the real error. Only an unreachable endpoint is translated into MetaServerNotFoundException,
      /// which is then thrown instead of the caller's rethrow. Every other exception returns here,
      /// and the caller rethrows the original.
      /// </summary>
      private static void HandleException(Exception exc, string label)
      {
        // Logging happens before the type check, so an unreachable endpoint is recorded as well,
        // not only the exceptions that the caller rethrows unchanged.
        try { LogException.WriteException("Client", null, "CallRenneTra", label, exc); }
        catch { }

        // The original exception is handed to the new exception's constructor. Because the throw
        // happens here, the caller's bare throw is never reached in this case.
        if (exc is EndpointNotFoundException)
          throw new MetaServerNotFoundException(exc);
      }

#endregion
#region Server Info

      /// <summary>
      /// Reads the server's identity and version details and returns them as a client-side
      /// ServerInfo. Url comes from the argument, not from the reply, so the result records the
      /// address that actually answered.
      /// </summary>
      public static ServerInfo ServerInfo(string serverUrl)
      {
        // A fresh proxy per call. It is created outside the try, so a failure in the constructor
        // reaches the caller without logging or Abort.
        ServerInfoServiceClient serverInfoClient = new ServerInfoServiceClient();
        try
        {
          // The address must be set before the first call, because the call opens the channel to
          // whatever address the endpoint holds at that moment.
          serverInfoClient.Endpoint.Address = new EndpointAddress(ServerInfoServiceUrl(serverUrl));
          RemoteServerInfo serverInfo = serverInfoClient.ServerInfo();

          ServerInfo serverInfoLocal1 = new ServerInfo();
          serverInfoLocal1.Url = serverUrl;
          serverInfoLocal1.UserName = serverInfo.UserName;
          serverInfoLocal1.ComputerName = serverInfo.ComputerName;
          serverInfoLocal1.Version = serverInfo.Version;
          serverInfoLocal1.Info = serverInfo.Info;
          serverInfoLocal1.ApiVersion = serverInfo.ApiVersion;
        ServerInfo serverInfoLocal = serverInfoLocal1;

          // Close runs only after every field was copied. If the call or the copying fails,
          // control jumps to catch and Abort is used instead, since Close on a faulted channel
          // would throw again.
          serverInfoClient.Close();

          return serverInfoLocal;
        }
        catch (Exception exc)
        {
          // Abort drops the channel without the graceful close; the exception is then logged, and
          // the bare throw keeps its original stack trace.
          serverInfoClient.Abort();
          HandleException(exc, "ServerInfo");
          throw;
        }
      }

#endregion Server Info
#region Licences

      /// <summary>
      /// Registers a session under the user name, computer name and client type, and returns the
      /// service's RemoteConnectInfo as received, without conversion.
      /// </summary>
      public static RemoteConnectInfo Connect(string serverUrl, string userName, string computerName, string clientType)
      {
        LicenseServiceClient licenseClient = new LicenseServiceClient();
        try
        {
          licenseClient.Endpoint.Address = new EndpointAddress(LicenseServiceUrl(serverUrl));
          RemoteConnectInfo connectInfo = licenseClient.Connect(userName, computerName, clientType);

          licenseClient.Close();

          return connectInfo;
        }
        catch (Exception exc)
        {
          licenseClient.Abort();
          HandleException(exc, "Connect");
          throw;
        }
      }

      /// <summary>
      /// Asks the license service about the session described by userInfo and returns its boolean
      /// answer unchanged.
      /// </summary>
      public static bool IsConnected(string serverUrl, RemoteUserInfo userInfo)
      {
        LicenseServiceClient licenseClient = new LicenseServiceClient();
        try
        {
          licenseClient.Endpoint.Address = new EndpointAddress(LicenseServiceUrl(serverUrl));
          bool isConnected = licenseClient.IsConnected(userInfo);

          licenseClient.Close();

          return isConnected;
        }
        catch (Exception exc)
        {
          licenseClient.Abort();
          HandleException(exc, "IsConnected");
          throw;
        }
      }

      /// <summary>
      /// Ends the session described by userInfo. Nothing is returned, so success shows only as the
      /// absence of an exception.
      /// </summary>
      public static void Disconnect(string serverUrl, RemoteUserInfo userInfo)
      {
        LicenseServiceClient licenseClient = new LicenseServiceClient();
        try
        {
          licenseClient.Endpoint.Address = new EndpointAddress(LicenseServiceUrl(serverUrl));
          licenseClient.Disconnect(userInfo);

          licenseClient.Close();
        }
        catch (Exception exc)
        {
          licenseClient.Abort();
          HandleException(exc, "Disconnect");
          throw;
        }
      }

      /// <summary>
      /// Returns the service's array of user sessions as received; an empty or null reply is passed
      /// on unchanged.
      /// </summary>
      public static RemoteUserInfo[] ActiveUsers(string serverUrl)
      {
        LicenseServiceClient licenseClient = new LicenseServiceClient();
        try
        {
          licenseClient.Endpoint.Address = new EndpointAddress(LicenseServiceUrl(serverUrl));
          RemoteUserInfo[] remoteUserInfo = licenseClient.ActiveUsers();

          licenseClient.Close();

          return remoteUserInfo;
        }
        catch (Exception exc)
        {
          licenseClient.Abort();
          HandleException(exc, "ActiveUsers");
          throw;
        }
      }

      /// <summary>
      /// Only Info is copied into the new local ServerLicenseInfo; any other members of that object
      /// keep their default values.
      /// </summary>
      public static ServerLicenseInfo ServerLicenseInfo(string serverUrl)
      {
        LicenseServiceClient licenseClient = new LicenseServiceClient();
        try
        {
          licenseClient.Endpoint.Address = new EndpointAddress(LicenseServiceUrl(serverUrl));
          RemoteServerLicenseInfo serverLicenseInfo = licenseClient.ServerLicenseInfo();

          ServerLicenseInfo serverLicenseInfoLocal = new ServerLicenseInfo();
          serverLicenseInfoLocal.Info = serverLicenseInfo.Info;
         
          licenseClient.Close();

          return serverLicenseInfoLocal;
        }
        catch (Exception exc)
        {
          licenseClient.Abort();
          HandleException(exc, "ServerLicenseInfo");
          throw;
        }
      }

      /// <summary>
      /// Sends the given computer id to the license service and returns its yes or no answer
      /// unchanged.
      /// </summary>
      public static bool ComputerIdMatch(string serverUrl, string act_computer_id)
      {
        LicenseServiceClient licenseClient = new LicenseServiceClient();
        try
        {
          licenseClient.Endpoint.Address = new EndpointAddress(LicenseServiceUrl(serverUrl));
          bool isSame = licenseClient.ComputerIdMatch(act_computer_id);

          licenseClient.Close();

          return isSame;
        }
        catch (Exception exc)
        {
          licenseClient.Abort();
          HandleException(exc, "ComputerIdMatch");
          throw;
        }
      }

      /// <summary>
      /// Forwards the deactivate and manual flags with the license code text in one call; the
      /// client neither parses nor checks licenseCodes.
      /// </summary>
      public static void SaveLicense(string serverUrl, bool deactivate, bool manual, string licenseCodes)
      {
        LicenseServiceClient licenseClient = new LicenseServiceClient();
        try
        {
          licenseClient.Endpoint.Address = new EndpointAddress(LicenseServiceUrl(serverUrl));
          licenseClient.SaveLicense(deactivate, manual, licenseCodes);

          licenseClient.Close();
        }
        catch (Exception exc)
        {
          licenseClient.Abort();
          HandleException(exc, "SaveLicense");
          throw;
        }
      }

#endregion Licences
#region Start / Stop / Pause

      /// <summary>
      /// Forwards startServer and startImport unchanged to the restart call and returns once the
      /// service replies.
      /// </summary>
      public static void RestartServer(string serverUrl, bool startServer, bool startImport)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.RestartServer(startServer, startImport);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "RestartServer");
          throw;
        }
      }

      /// <summary>
      /// Sends the stop request and returns as soon as the service answers; unlike the pause
      /// methods it does not poll any status.
      /// </summary>
      public static void StopServer(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.StopServer();

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "StopServer");
          throw;
        }
      }

      /// <summary>
      /// Restarts the queue identified by the integer id; the id is not checked on the client.
      /// </summary>
      public static void RestartQueue(string serverUrl, int id)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.RestartQueue(id);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "RestartQueue");
          throw;
        }
      }

      /// <summary>
      /// Sends the pause flag, then waits for the queues to settle, but only when a message is
      /// given. Without a message the method returns as soon as the request is accepted.
      /// </summary>
      public static void PauseServer(string serverUrl, bool pause, string message = null)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.PauseServer(pause);

          // The proxy is closed before the wait, so no channel stays open while polling; each
          // SystemStatus call in the loop builds its own proxy.
          workflowClient.Close();

          // The wait runs whenever a message is present, whatever the value of pause, because
          // pause is not tested here.
          if (!string.IsNullOrEmpty(message))
          {
            DateTime t1 = DateTime.Now;
            // Polls once a second while any queue reports a status below 2. The loop ends only
            // when every status is 2 or higher, or at once when the status list is empty.
            while (SystemStatus(serverUrl).QueueStatuses.Any(queueStatus => 2 > queueStatus.Status))
            {
              System.Threading.Thread.Sleep(1000);
              // Elapsed time is counted from t1 and includes the time the status calls took; past
              // 60 seconds the wait fails, with the caller's message appended after a blank line.
              if ((DateTime.Now - t1).TotalSeconds > 60)
                throw new Exception("Unable to pause the server. At least one server queue is still working.\r\n\r\n" +
                                    message);
            }

            // Extra settle time is 7 seconds minus the whole seconds already waited. With 0 s
            // elapsed it sleeps 7 s, with 3 s it sleeps 4 s, and from 7 s on it skips the sleep;
            // the cast truncates, so 3.9 s counts as 3.
            int pause_exra = 5 - (int) (DateTime.Now - t1).TotalSeconds + 2;
            if (pause_exra > 0)
              System.Threading.Thread.Sleep(pause_exra * 1000);
          }
        }
        catch (Exception exc)
        {
          // The timeout exception thrown above also lands here, so it is logged and rethrown just
          // like a service failure.
          workflowClient.Abort();
          HandleException(exc, "PauseServer");
          throw;
        }
      }

      /// <summary>
      /// Same flow as PauseServer, but the flag goes through PauseImport and the wait looks only at
      /// importer statuses.
      /// </summary>
      public static void PauseImport(string serverUrl, bool pause, string message = null)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.PauseImport(pause);

          workflowClient.Close();

          if (!string.IsNullOrEmpty(message))
          {
            DateTime t1 = DateTime.Now;
            // importersOnly is true, so only the importer entries have to reach status 2 or higher
            // before the wait ends.
            while (SystemStatus(serverUrl, true).QueueStatuses.Any(queueStatus => 2 > queueStatus.Status))
            {
              System.Threading.Thread.Sleep(1000);
              if ((DateTime.Now - t1).TotalSeconds > 60)
                throw new Exception("Unable to pause the importers. At least one importer is still working.\r\n\r\n" +
                                    message);
            }

            // Same settle rule as in PauseServer: 7 seconds minus the whole seconds waited,
            // skipped when the result is not positive.
            int pause_exra = 5 - (int) (DateTime.Now - t1).TotalSeconds + 2;
            if (pause_exra > 0)
              System.Threading.Thread.Sleep(pause_exra * 1000);
          }
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "PauseImport");
          throw;
        }
      }

#endregion Start / Stop / Pause
#region Storage

      /// <summary>
      /// Returns the service's usage figures as a raw int array; positions and units are defined by
      /// the service, not here.
      /// </summary>
      public static int[] ServerUsage(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          int[] serverUsage = workflowClient.ServerUsage();

          workflowClient.Close();

          return serverUsage;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ServerUsage");
          throw;
        }
      }

      /// <summary>
      /// Returns the service's table keyed by string, with a long array per entry; fixedOnly is
      /// forwarded so the service can narrow the list.
      /// </summary>
      public static Dictionary<string, long[]> Drives(string serverUrl, bool fixedOnly)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          Dictionary<string, long[]> drives = workflowClient.Drives(fixedOnly);

          workflowClient.Close();

          return drives;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "Drives");
          throw;
        }
      }

      /// <summary>
      /// Returns the single long the service reports for the data directory; no unit conversion
      /// happens on the client.
      /// </summary>
      public static long DataDirectorySpaceUsed(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          long usedSpace = workflowClient.DataDirectorySpaceUsed();

          workflowClient.Close();

          return usedSpace;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DataDirectorySpaceUsed");
          throw;
        }
      }

      /// <summary>
      /// Forwards the drive string to the delete call without any existence or format check on the
      /// client.
      /// </summary>
      public static void DeleteDataDirectory(string serverUrl, string newDrive)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.DeleteDataDirectory(newDrive);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DeleteDataDirectory");
          throw;
        }
      }

      /// <summary>
      /// Returns the directory names the service lists for oldDrive, used as returned.
      /// </summary>
      public static string[] DataDirectories(string serverUrl, string oldDrive)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          string[] dataDirectories = workflowClient.DataDirectories(oldDrive);

          workflowClient.Close();

          return dataDirectories;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DataDirectories");
          throw;
        }
      }

      /// <summary>
      /// Copies the folder named folderName from oldDrive to newDrive in one service call that
      /// blocks until the service replies.
      /// </summary>
      public static void CopyDataDirectory(string serverUrl, string oldDrive, string newDrive, string folderName)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.CopyDataDirectory(oldDrive, newDrive, folderName);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "CopyDataDirectory");
          throw;
        }
      }

      /// <summary>
      /// Forwards documentIndex and documentCount together with the folder and both drives, and
      /// returns the integer the service reports.
      /// </summary>
      public static int CopyDataDirectoryDocuments(string serverUrl, string oldDrive, string newDrive,
        string folderName, int documentIndex, int documentCount)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          int updatedDocumentCount = workflowClient.CopyDataDirectoryDocuments(oldDrive, newDrive, folderName, documentIndex, documentCount);

          workflowClient.Close();

          return updatedDocumentCount;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "CopyDataDirectoryDocuments");
          throw;
        }
      }

      /// <summary>
      /// Returns the user names the service lists, as received.
      /// </summary>
      public static string[] NonMsalOfficeUsers(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          string[] users = workflowClient.NonMsalOfficeUsers();

          workflowClient.Close();

          return users;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "NonMsalOfficeUsers");
          throw;
        }
      }

      /// <summary>
      /// Returns the stored user data as raw bytes. mode defaults to 0 and is forwarded, so callers
      /// that omit it always send 0.
      /// </summary>
      public static byte[] UserInfo(string serverUrl, string managerName, string userName, int mode = 0)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          var userBytes = workflowClient.UserInfo(managerName, userName, mode);

          workflowClient.Close();

          return userBytes;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "UserInfo");
          throw;
        }
      }

      /// <summary>
      /// Writes userBytes back for managerName and userName using the same mode convention as
      /// UserInfo; the bytes are sent as given.
      /// </summary>
      public static void SaveUserInfo(string serverUrl, string managerName, string userName, Byte[] userBytes, int mode = 0)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.SaveUserInfo(managerName, userName, userBytes, mode);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "SaveUserInfo");
          throw;
        }
      }

#endregion Storage
#region Workflow

      /// <summary>
      /// Returns every workflow id the service reports, as a Guid array.
      /// </summary>
      public static Guid[] ListWorkflowIds(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          var workflowIds = workflowClient.ListWorkflowIds();

          workflowClient.Close();

          return workflowIds;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ListWorkflowIds");
          throw;
        }
      }

      /// <summary>
      /// Fetches the header of one workflow; RemoteWorkflow here is the service type chosen by the
      /// alias in the using list.
      /// </summary>
      public static RemoteWorkflow WorkflowHeader(string serverUrl, Guid workflowId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          RemoteWorkflow remoteWorkflow = workflowClient.WorkflowHeader(workflowId);

          workflowClient.Close();

          return remoteWorkflow;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "WorkflowHeader");
          throw;
        }
      }

      /// <summary>
      /// Returns raw count figures whose order and meaning are defined by the service.
      /// </summary>
      public static int[] WorkflowCounts(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          int[] workflowCounts = workflowClient.WorkflowCounts();

          workflowClient.Close();

          return workflowCounts;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "WorkflowCounts");
          throw;
        }
      }

      /// <summary>
      /// Returns count arrays keyed by workflow id, exactly as the service builds them.
      /// </summary>
      public static Dictionary<Guid, int[]> WorkflowsDocumentCounts(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          Dictionary<Guid, int[]> workflowsDocumentCounts = workflowClient.WorkflowsDocumentCounts();

          workflowClient.Close();

          return workflowsDocumentCounts;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "WorkflowsDocumentCounts");
          throw;
        }
      }

      /// <summary>
      /// Calls the service's ListWfDocumentIds with the workflow id, the previous id, the locked
      /// flag and count, and returns the DateTime ids it yields.
      /// </summary>
      public static DateTime[] ListWorkflowDocumentIds(string serverUrl, Guid workflowId, DateTime previous,
        bool locked, int count)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          DateTime[] ids = workflowClient.ListWfDocumentIds(workflowId, previous, locked, count);

          workflowClient.Close();

          return ids;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ListWorkflowDocumentIds");
          throw;
        }
      }

      /// <summary>
      /// Sends the apply flag with the delete and activate id lists in one call and returns the int
      /// array of indexes the service reports.
      /// </summary>
      public static int[] ChangeWorkflows(string serverUrl, bool apply, Guid[] deleteWorkflowIds,
        Guid[] activateWorkflowIds)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          int[] deviatingWorkflowIndexes = workflowClient.ChangeWorkflows(apply, deleteWorkflowIds,
            activateWorkflowIds);

          workflowClient.Close();

          return deviatingWorkflowIndexes;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ChangeWorkflows");
          throw;
        }
      }

      /// <summary>
      /// Creates a workflow with the given name and description from sourceWorkflowId and returns
      /// the Guid the service assigned.
      /// </summary>
      public static Guid CreateWorkflow(string serverUrl, string name, string description, Guid sourceWorkflowId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          Guid workflowId = workflowClient.CreateWorkflow(name, description, sourceWorkflowId);

          workflowClient.Close();

          return workflowId;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "CreateWorkflow");
          throw;
        }
      }

      /// <summary>
      /// Renames the workflow identified by workflowId; the name is not validated on the client.
      /// </summary>
      public static void RenameWorkflow(string serverUrl, Guid workflowId, string name)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.RenameWorkflow(workflowId, name);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "RenameWorkflow");
          throw;
        }
      }

      /// <summary>
      /// Deletes a workflow by id in one call; the client makes no check of its own first.
      /// </summary>
      public static void DeleteWorkflow(string serverUrl, Guid workflowId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.DeleteWorkflow(workflowId);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DeleteWorkflow");
          throw;
        }
      }

#endregion Workflow
#region Task

      /// <summary>
      /// Returns the service's TaskRunNowInfo object without conversion.
      /// </summary>
      public static TaskRunNowInfo TaskRunNowInfo(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          var taskRunNowInfo = workflowClient.TaskRunNowInfo();

          workflowClient.Close();

          return taskRunNowInfo;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "TaskRunNowInfo");
          throw;
        }
      }

      /// <summary>
      /// Returns every task id the service reports.
      /// </summary>
      public static Guid[] ListTaskIds(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          Guid[] taskIds = workflowClient.ListTaskIds();

          workflowClient.Close();

          return taskIds;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ListTaskIds");
          throw;
        }
      }

      /// <summary>
      /// Fetches the header of one task by id.
      /// </summary>
      public static RemoteTask TaskHeader(string serverUrl, Guid taskId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          RemoteTask task = workflowClient.TaskHeader(taskId);

          workflowClient.Close();

          return task;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "TaskHeader");
          throw;
        }
      }

      /// <summary>
      /// Sends the delete, activate and deactivate id lists in a single call, so the service
      /// receives all three changes together.
      /// </summary>
      public static void ChangeTasks(string serverUrl, Guid[] deleteTaskIds, Guid[] activateTaskIds,
        Guid[] deactivateTaskIds)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.ChangeTasks(deleteTaskIds, activateTaskIds, deactivateTaskIds);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ChangeTasks");
          throw;
        }
      }

      /// <summary>
      /// Creates a task from sourceTaskId with the given name and description and returns the id
      /// the service assigned.
      /// </summary>
      public static Guid CreateTask(string serverUrl, string name, string description, Guid sourceTaskId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          Guid taskId = workflowClient.CreateTask(name, description, sourceTaskId);

          workflowClient.Close();

          return taskId;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "CreateTask");
          throw;
        }
      }

      /// <summary>
      /// Renames one task by id, without validating the name on the client.
      /// </summary>
      public static void RenameTask(string serverUrl, Guid taskId, string name)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.RenameTask(taskId, name);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "RenameTask");
          throw;
        }
      }

      /// <summary>
      /// Deletes one task by id in a single call.
      /// </summary>
      public static void DeleteTask(string serverUrl, Guid taskId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.DeleteTask(taskId);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DeleteTask");
          throw;
        }
      }

      /// <summary>
      /// Requests a run of the task identified by taskId; nothing is returned.
      /// </summary>
      public static void RunTask(string serverUrl, Guid taskId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.RunTask(taskId);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "RunTask");
          throw;
        }
      }

#endregion Task
#region System Status

      /// <summary>
      /// Returns the status snapshot. PauseServer calls it repeatedly with importersOnly false and
      /// PauseImport with true while they wait.
      /// </summary>
      public static RemoteSystemStatus SystemStatus(string serverUrl, bool importersOnly = false)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          RemoteSystemStatus systemStatus = workflowClient.SystemStatus(importersOnly);

          workflowClient.Close();

          return systemStatus;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "SystemStatuses");
          throw;
        }
      }

#endregion System Status
#region Storage

      /// <summary>
      /// Returns the network folder settings as the service's RemoteNetworkFolders object.
      /// </summary>
      public static RemoteNetworkFolders NetworkFolders(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          RemoteNetworkFolders networkFolders = workflowClient.NetworkFolders();

          workflowClient.Close();

          return networkFolders;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "NetworkFolders");
          throw;
        }
      }

      /// <summary>
      /// Forwards the message flag and the timeout in minutes; the number is not range-checked
      /// here.
      /// </summary>
      public static void SetNetworkMessage(string serverUrl, bool folderMessage, int folderTimeoutMinutes)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.SetNetworkMessage(folderMessage, folderTimeoutMinutes);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "SetNetworkMessage");
          throw;
        }
      }

      /// <summary>
      /// Sends the folder settings with the test flag and returns the error strings the service
      /// reports.
      /// </summary>
      public static string[] SetNetworkFolders(string serverUrl, RemoteNetworkFolders networkFolders, bool test)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          string[] errors = workflowClient.SetNetworkFolders(networkFolders, test);

          workflowClient.Close();

          return errors;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "SetNetworkFolders");
          throw;
        }
      }

#endregion Storage

      /// <summary>
      /// Collects the caller's own domain groups on the client and sends them with userName to the
      /// server, which returns the resulting group names. Server failures are logged and produce an
      /// empty array instead of an exception. The exception is a missing endpoint, which
      /// HandleException still turns into MetaServerNotFoundException.
      /// </summary>
      public static string[] ADGroupNames(string serverUrl, string userName)
      {
        // Holds distinct group names. The list is sent even when empty, so the server still
        // receives userName with no client groups.
        List<string> groups = new List<string>();

        // Client
        try
        {
          // The group lookup runs only when the environment reports a domain name; otherwise the
          // list stays empty.
          if (!string.IsNullOrEmpty(MsEnvironment.DomainName))
          {
            #region Domain

            // UserPrincipal.Current is the account running this process, which need not match
            // userName, so these groups come from the local login.
            UserPrincipal user = UserPrincipal.Current;
            PrincipalSearchResult<Principal> loginGroups = user.GetAuthorizationGroups();
            // GetAuthorizationGroups returns Principal objects, so OfType keeps only
            // GroupPrincipal entries, and Contains drops repeated names.
            foreach (string name in loginGroups.OfType<GroupPrincipal>().Select(group => group.Name))
              if (!groups.Contains(name))
                groups.Add(name);

            #endregion Domain
          }
        }
        // Ignore client groups exceptions
        catch { }

        // The server call runs whether or not the group lookup succeeded; names added before a
        // lookup failure are still sent.
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          // The local group names and userName travel together in one call.
          string[] adGroupNames = workflowClient.ADGroupNames(groups.ToArray(), userName);

          workflowClient.Close();

          return adGroupNames;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ADGroupNames");
          // Callers cannot tell a server failure from a user with no groups here, since both give
          // a zero-length array.
          return new string[0];
        }
      }

      /// <summary>
      /// Gathers the direct user members of groupName from the local domain, then sends them with
      /// the group name to the server and returns its list. Local lookup failures are ignored, but
      /// server failures are rethrown.
      /// </summary>
      public static string[] ADGroupMembers(string serverUrl, string groupName)
      {
        // Qualified with System because, inside namespace EvlaNia, the bare name Environment would
        // resolve to the EvlaNia.Environment namespace.
        string userDomainName = System.Environment.UserDomainName;

        // Local
        List <string> users = new List<string>();
        // Without a domain name no local lookup happens, and an empty list goes to the server.
        if (!string.IsNullOrEmpty(userDomainName))
        {
          try
          {
            // Both the context and the group are disposed by their using blocks once the member
            // loop finishes or fails.
            using (PrincipalContext contextDomain = new PrincipalContext(ContextType.Domain, userDomainName))
            {
              using (GroupPrincipal group = GroupPrincipal.FindByIdentity(contextDomain, groupName))
              {
                // FindByIdentity returns null when no group matches, which leaves the list empty
                // instead of failing.
                if (group != null)
                {
                  // Members yields direct members only; nested groups are not expanded, and only
                  // user members are kept.
                  foreach (Principal member in group.Members)
                  {
                    // The per-member try lets one unreadable member be skipped without ending the
                    // loop; errors while enumerating Members itself reach the outer catch.
                    try
                    {
                      if (member is UserPrincipal user)
                      {
                        var name = user.Name;
                        // Contains keeps names unique, so two accounts with the same Name are sent
                        // once.
                        if (!users.Contains(name))
                          users.Add(name);
                      }
                    }
                    catch { }
                  }
                }
              }
            }
          }
          catch { }
        }

        // Remote
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          // The locally found user names and the group name are sent together in one call.
          string[] adGroupMembers = workflowClient.ADGroupMembers(users.ToArray(), groupName);

          workflowClient.Close();

          return adGroupMembers;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ADGroupMembers");
          // Unlike ADGroupNames, a server failure here is rethrown after logging rather than
          // turned into an empty array.
          throw;
        }
      }

      /// <summary>
      /// Returns the group names the service holds for userName. Any failure, including an
      /// unreachable endpoint, is swallowed without logging and yields an empty array, because
      /// HandleException is not called here.
      /// </summary>
      public static string[] UserMetaServerGroups(string serverUrl, string userName)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          var user_groupNames = workflowClient.UserMetaServerGroups(userName);
          workflowClient.Close();

          return user_groupNames;
        }
        catch (Exception)
        {
          workflowClient.Abort();
          return new string[0];
        }
      }

      /// <summary>
      /// Returns the service's group configuration object as received.
      /// </summary>
      public static RemoteMetaServerGroups
        MetaServerGroups(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          var metaServerGroups = workflowClient.MetaServerGroups();
          workflowClient.Close();

          return metaServerGroups;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "MetaServerGroups");
          throw;
        }
      }

      /// <summary>
      /// Writes the whole group configuration object back in one call.
      /// </summary>
      public static void SetMetaServerGroups(string serverUrl, RemoteMetaServerGroups metaServerGroups)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.SetMetaServerGroups(metaServerGroups);
          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "SetMetaServerGroups");
          throw;
        }
      }

      /// <summary>
      /// Stores one key and value pair on the server; both strings are forwarded unchanged.
      /// </summary>
      public static void SetServerInfo(string serverUrl, string key, string value)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.SetServerInfo(key, value);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "SerServerInfo");
          throw;
        }
      }

      /// <summary>
      /// Asks whether the workflow has any document and returns the service's answer.
      /// </summary>
      public static bool HasDocument(string serverUrl, Guid workflowId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          bool hasDocument = workflowClient.HasDocument(workflowId);

          workflowClient.Close();

          return hasDocument;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "HasDocument");
          throw;
        }
      }

      /// <summary>
      /// Returns raw document figures as an int array whose layout the service defines.
      /// </summary>
      public static int[] Documents(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          int[] documents = workflowClient.Documents();

          workflowClient.Close();

          return documents;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "Documents");
          throw;
        }
      }

      /// <summary>
      /// Optional filters are normalised before sending. Null groupNames and actionIds become empty
      /// arrays, userName defaults to an empty string, and a null selection stays null through
      /// ToWorkflows. For example, DocumentCounts(url) sends an empty string, an empty string
      /// array, null and an empty Guid array.
      /// </summary>
      public static int[][] DocumentCounts(string serverUrl, string userName = "", string[] groupNames = null,
        SelectedWorkflows selectedWorkflows = null, Guid[] actionIds = null)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          int[][] documentCounts = workflowClient.DocumentCounts(userName, groupNames ?? new string[]{},
            ToWorkflows(selectedWorkflows), actionIds ?? new Guid[]{});

          workflowClient.Close();

          return documentCounts;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DocumentCounts");
          throw;
        }
      }

      /// <summary>
      /// Returns the server's result from inside the try block after closing the client.
      /// </summary>
      public static Dictionary<Guid, int> QueuesDocumentCounts(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          // Counts come back keyed by queue Guid, exactly as the service builds them.
          Dictionary<Guid, int> queuesDocumentCounts = workflowClient.QueuesDocumentCounts();

          workflowClient.Close();

          return queuesDocumentCounts;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "QueuesDocumentCounts");
          throw;
        }
      }

      /// <summary>
      /// Converts the client-side selection with ToWorkflows and forwards the previous id, the
      /// locked flag and count unchanged.
      /// </summary>
      public static DateTime[] ListDocumentIds(string serverUrl, SelectedWorkflows selectedWorkflows,
        RemoteDocumentId previous, bool locked, int count)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          DateTime[] ids = workflowClient.ListDocumentIds(ToWorkflows(selectedWorkflows), previous, locked, count);

          workflowClient.Close();

          return ids;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ListDocumentIds");
          throw;
        }
      }

      /// <summary>
      /// Works like ListDocumentIds plus the onlyMine flag, user and group names, and one field
      /// name with its allowed values. groupNames and filterValues are not null-normalised here,
      /// unlike in DocumentCounts.
      /// </summary>
      public static DateTime[] ListFilteredDocumentIds(string serverUrl, SelectedWorkflows selectedWorkflows,
        RemoteDocumentId previous, bool locked, int count,
        bool onlyMine, string userName, string[] groupNames,
        string filterFieldName, string[] filterValues)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          DateTime[] ids = workflowClient.ListFilteredDocumentIds(
            ToWorkflows(selectedWorkflows), previous, locked, count,
            onlyMine, userName, groupNames, filterFieldName, filterValues);

          workflowClient.Close();

          return ids;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ListFilteredDocumentIds");
          throw;
        }
      }

      /// <summary>
      /// Lists exception ids as DateTime values, forwarding previous and count to the service.
      /// </summary>
      public static DateTime[] ListExceptions(string serverUrl, DateTime previous, int count)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          DateTime[] ids = workflowClient.ListExceptions(previous, count);

          workflowClient.Close();

          return ids;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ListExceptions");
          throw;
        }
      }

      /// <summary>
      /// Fetches the header of one document by its id.
      /// </summary>
      public static RemoteDocument DocumentHeader(string serverUrl, RemoteDocumentId documentId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          RemoteDocument document = workflowClient.DocumentHeader(documentId);

          workflowClient.Close();

          return document;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DocumentHeader");
          throw;
        }
      }

      /// <summary>
      /// Forwards workflowId and keepTimeStamp to the restore call; nothing is returned.
      /// </summary>
      public static void RestoreWorkflowSets(string serverUrl, Guid workflowId, DateTime keepTimeStamp)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.RestoreWorkflowSets(workflowId, keepTimeStamp);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "RestoreWorkflowSets");
          throw;
        }
      }

      /// <summary>
      /// The proxy takes the out parameter first, so its argument order differs from this method's
      /// signature. processedCount is filled from the reply, and the returned int is the sequence
      /// value.
      /// </summary>
      public static int ProcessDocuments(string serverUrl, Guid workflowId, DateTime keepTimeStamp, bool delete,
        int documentCount, out int processedCount)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          int sequence = workflowClient.ProcessDocuments(out processedCount, workflowId, keepTimeStamp, delete,
            documentCount);

          workflowClient.Close();

          return sequence;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ProcessDocuments");
          throw;
        }
      }

      /// <summary>
      /// Sends the set ids and returns the updated id array the service reports.
      /// </summary>
      public static DateTime[] RestoreSets(string serverUrl, DateTime[] setIds)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          DateTime[] updatedSetIds = workflowClient.RestoreSets(setIds);

          workflowClient.Close();

          return updatedSetIds;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "RestoreSets");
          throw;
        }
      }

      /// <summary>
      /// Sends the document ids and returns the separate id array the service replies with.
      /// </summary>
      public static DateTime[] ReloadWorkflow(string serverUrl, DateTime[] documentIds)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          DateTime[] NewDocumentIds = workflowClient.ReloadWorkflow(documentIds);

          workflowClient.Close();

          return NewDocumentIds;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ReloadWorkflow");
          throw;
        }
      }

      /// <summary>
      /// Passes the extended document ids with the acting user, groups and computer name, and
      /// returns the ids the service reports as updated.
      /// </summary>
      public static DateTime[] OkDocuments(string serverUrl, RemoteDocumentIdEx[] documentIds, string userName,
        string[] groupNames, string computerName)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          DateTime[] updatedDocumentIds = workflowClient.OkDocuments(documentIds, userName, groupNames, computerName);

          workflowClient.Close();

          return updatedDocumentIds;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "OkDocuments");
          throw;
        }
      }

      /// <summary>
      /// Takes the same arguments as OkDocuments but sends them to the delete call; it likewise
      /// returns the ids the service reports.
      /// </summary>
      public static DateTime[] DeleteDocuments(string serverUrl, RemoteDocumentIdEx[] documentIds, string userName,
        string[] groupNames, string computerName)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          DateTime[] updatedDocumentIds =
            workflowClient.DeleteDocuments(documentIds, userName, groupNames, computerName);

          workflowClient.Close();

          return updatedDocumentIds;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DeleteDocuments");
          throw;
        }
      }

      /// <summary>
      /// Reserves the given documents for userName and returns the ids the service reports.
      /// </summary>
      public static DateTime[] ReserveDocuments(string serverUrl, RemoteDocumentId[] documentIds, string userName)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          DateTime[] updatedDocumentIds = workflowClient.ReserveDocuments(documentIds, userName);

          workflowClient.Close();

          return updatedDocumentIds;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ReserveDocuments");
          throw;
        }
      }

      /// <summary>
      /// Releases reservations on the given ids; unlike ReserveDocuments, no user name is sent.
      /// </summary>
      public static DateTime[] UnreserveDocuments(string serverUrl, RemoteDocumentId[] documentIds)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          DateTime[] updatedDocumentIds = workflowClient.UnreserveDocuments(documentIds);

          workflowClient.Close();

          return updatedDocumentIds;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "UnreserveDocuments");
          throw;
        }
      }

      /// <summary>
      /// Forwards the selection, the current document id, user and group names, both reservation
      /// flags, the next flag and one field filter, and returns the document the service picks.
      /// </summary>
      public static RemoteDocument OpenFilteredDocument(string serverUrl, SelectedWorkflows selectedWorkflows,
        RemoteDocumentId documentId,
        string userName, string[] groupNames, bool reservedOnly, bool reservedFirst,
        bool next,
        string filterFieldName, string[] filterValues)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          RemoteDocument document = workflowClient.OpenFilteredDocument(
            ToWorkflows(selectedWorkflows), documentId,
            userName, groupNames, reservedOnly, reservedFirst,
            next,
            filterFieldName, filterValues);

          workflowClient.Close();

          return document;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "OpenNextDocument");
          throw;
        }
      }

      /// <summary>
      /// Maps the client SelectedWorkflows onto the service's Workflows contract; a null selection
      /// maps to null, so callers may omit it.
      /// </summary>
      private static Workflows ToWorkflows(SelectedWorkflows selectedWorkflows)
      {
        if (selectedWorkflows == null)
          return null;

        return new Workflows { All = selectedWorkflows.All, WorkflowIds = selectedWorkflows.WorkflowIds };
      }

      /// <summary>
      /// Only DocumentId and ActionIndex are read from document, so it must not be null. Callers
      /// get the reply object the service sends back, not the one they passed in.
      /// </summary>
      public static RemoteDocument OpenDocument(string serverUrl, RemoteDocument document, string userName,
        string[] groupNames, bool checkReserve = true)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          RemoteDocument returnedDocument = workflowClient.OpenDocument(document.DocumentId, userName, groupNames, document.ActionIndex, checkReserve);

          workflowClient.Close();

          return returnedDocument;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "OpenDocument");
          throw;
        }
      }

      /// <summary>
      /// Sends the whole document object together with the outcome details in one call; unlike
      /// OpenDocument and LockDocument, nothing is extracted from it on the client.
      /// </summary>
      public static void CloseDocument(string serverUrl, RemoteDocument document, string userName,
        bool duplicate, int nextActionOffset, int validatedAs, string validateComputerName,
        string validateUserName, int errorNumber, string errorMessage,
        bool body, int[] attachmentIndexes, string[] urls, byte[] documentActionSettings)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.CloseDocument(document, userName,
            duplicate, nextActionOffset, validatedAs, validateComputerName, validateUserName,
            errorNumber, errorMessage, body, attachmentIndexes, urls, documentActionSettings);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "CloseDocument");
          throw;
        }
      }

      /// <summary>
      /// Locks using the document's id and ActionIndex under userName, and returns the document the
      /// service sends back.
      /// </summary>
      public static RemoteDocument LockDocument(string serverUrl, RemoteDocument document, string userName)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          RemoteDocument returnedDocument = workflowClient.LockDocument(document.DocumentId, userName, document.ActionIndex);

          workflowClient.Close();

          return returnedDocument;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "LockDocument");
          throw;
        }
      }

      /// <summary>
      /// Unlocks by document id and userName only; ActionIndex is not sent.
      /// </summary>
      public static void UnlockDocument(string serverUrl, RemoteDocument document, string userName)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.UnlockDocument(document.DocumentId, userName);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "UnlockDocument");
          throw;
        }
      }

      /// <summary>
      /// Requests the resource stream with RequestType 12 and the resource id, checks that a stream
      /// came back, and writes it to fileName.
      /// </summary>
      public static void DownloadAzureResource(string serverUrl, Guid resourceId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));

          // The call goes through the ITransferService interface, passing a single request object.
          RemoteFileInfo fileInfo = ((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 12, Guid = resourceId });

          // A missing stream becomes a readable error before any local file is created, so
          // fileName is left untouched.
          if (null == fileInfo.Stream)
            throw new Exception(string.Format("Azure Resource '{0}' is not available.", resourceId));

          DownloadFile(fileInfo, fileName);

          // Close follows the copy, so the reply stream has been read to its end before the
          // channel shuts.
          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadAzureResource");
          throw;
        }
      }

      /// <summary>
      /// Downloads the database named databaseName into fileName, with the same missing-stream
      /// check as DownloadAzureResource.
      /// </summary>
      public static void DownloadDatabase(string serverUrl, string databaseName, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));

          RemoteFileInfo fileInfo = ((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 3, FileName = databaseName });

          if (null == fileInfo.Stream)
            throw new Exception("Database '" + databaseName + "' is not available.");

          DownloadFile(fileInfo, fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadDatabase");
          throw;
        }
      }

      /// <summary>
      /// Identifies the document by its ActionId and Id and passes the reply straight to
      /// DownloadFile.
      /// </summary>
      public static void DownloadEml(string serverUrl, RemoteDocumentId documentId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          DownloadFile(((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 4, Guid = documentId.ActionId, Date = documentId.Id }), fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadEml");
          throw;
        }
      }

      /// <summary>
      /// Sends only the exception id, in the Date field, and writes the reply to fileName.
      /// </summary>
      public static void DownloadException(string serverUrl, DateTime exceptionId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          DownloadFile(((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 5, Date = exceptionId }), fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadException");
          throw;
        }
      }

      /// <summary>
      /// Downloads a server image by name; a missing stream raises an error that names the image.
      /// </summary>
      public static void DownloadImageFile(string serverUrl, string imageFileName, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));

          RemoteFileInfo fileInfo = ((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 6, FileName = imageFileName });

          if (null == fileInfo.Stream)
            throw new Exception("Image '" + imageFileName + "' is not available.");

          DownloadFile(fileInfo, fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadImageFile");
          throw;
        }
      }

      /// <summary>
      /// Builds its request like DownloadEml, from the action id and document id, but with
      /// RequestType 7.
      /// </summary>
      public static void DownloadImportedFile(string serverUrl, RemoteDocumentId documentId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          DownloadFile(((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 7, Guid = documentId.ActionId, Date = documentId.Id }),
            fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadImportedFile");
          throw;
        }
      }

      /// <summary>
      /// Identifies the document the same way, with RequestType 8.
      /// </summary>
      public static void DownloadPdf(string serverUrl, RemoteDocumentId documentId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          DownloadFile(((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 8, Guid = documentId.ActionId, Date = documentId.Id }),
            fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadPdf");
          throw;
        }
      }

      /// <summary>
      /// Sends RequestType 10 with the same document identification as DownloadPdf.
      /// </summary>
      public static void DownloadFastPdf(string serverUrl, RemoteDocumentId documentId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          DownloadFile(((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 10, Guid = documentId.ActionId, Date = documentId.Id }),
            fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadFastPdf");
          throw;
        }
      }

      /// <summary>
      /// Sends RequestType 11, again keyed by action id and document id.
      /// </summary>
      public static void DownloadThumbnailsPdf(string serverUrl, RemoteDocumentId documentId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          DownloadFile(((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 11, Guid = documentId.ActionId, Date = documentId.Id }),
            fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadThumbnailsPdf");
          throw;
        }
      }

      /// <summary>
      /// The request carries no id or name, only RequestType 2.
      /// </summary>
      public static void DownloadMonitoringDefinition(string serverUrl, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          DownloadFile(((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 2 }),
            fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadMonitoringDefinition");
          throw;
        }
      }

      /// <summary>
      /// Fetches one task definition by sending RequestType 1 with the task Guid; the reply is
      /// checked for a missing stream before writing.
      /// </summary>
      public static void DownloadTaskDefinition(string serverUrl, Guid taskId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));

          RemoteFileInfo fileInfo = ((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 1, Guid = taskId });
          if (null == fileInfo.Stream)
            throw new Exception(string.Format("Task '{0}' is not available.", taskId));

          DownloadFile(fileInfo, fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadTaskDefinition");
          throw;
        }
      }

      /// <summary>
      /// Sends RequestType 0 with the workflow Guid; when no stream comes back, the error names the
      /// workflow id.
      /// </summary>
      public static void DownloadWorkflowDefinition(string serverUrl, Guid workflowId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));

          RemoteFileInfo fileInfo = ((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 0, Guid = workflowId });
          if (null == fileInfo.Stream)
            throw new Exception(string.Format("Workflow '{0}' is not available.", workflowId));

          DownloadFile(fileInfo, fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadWorkflowDefinition");
          throw;
        }
      }

      /// <summary>
      /// Returns the master form names the service lists for one workflow.
      /// </summary>
      public static string[] ListMasterForms(string serverUrl, Guid workflowId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          var masterForms = workflowClient.ListMasterForms(workflowId);

          workflowClient.Close();

          return masterForms;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ListMasterForms");
          throw;
        }
      }

      /// <summary>
      /// Renames one master form of the workflow from fileName to newFileName.
      /// </summary>
      public static void RenameMasterForm(string serverUrl, Guid workflowId, string fileName, string newFileName)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.RenameMasterForm(workflowId, fileName, newFileName);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "RenameMasterForm");
          throw;
        }
      }

      /// <summary>
      /// Deletes all master forms of the workflow in one call.
      /// </summary>
      public static void DeleteMasterForms(string serverUrl, Guid workflowId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.DeleteMasterForms(workflowId);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DeleteMasterForms");
          throw;
        }
      }

      /// <summary>
      /// Deletes the single master form named fileName from the workflow.
      /// </summary>
      public static void DeleteMasterForm(string serverUrl, Guid workflowId, string fileName)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.DeleteMasterForm(workflowId, fileName);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DeleteMasterForm");
          throw;
        }
      }

      /// <summary>
      /// Copies master forms from sourceWorkflowId to workflowId; the source comes first in both
      /// signatures.
      /// </summary>
      public static void CopyMasterForms(string serverUrl, Guid sourceWorkflowId, Guid workflowId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.CopyMasterForms(sourceWorkflowId, workflowId);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "CopyMasterForms");
          throw;
        }
      }

      /// <summary>
      /// The request combines the workflow id with the server-side form name; fileName is only the
      /// local target path.
      /// </summary>
      public static void DownloadMasterForm(string serverUrl, Guid workflowId, string masterFormFileName,
        string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          DownloadFile(((ITransferService)transferClient).DownloadDefinition(
            new DownloadDefinitionRequest { RequestType = 9, Guid = workflowId, FileName = masterFormFileName }),
            fileName);

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "DownloadImportedFile");
          throw;
        }
      }

      /// <summary>
      /// Streams the local file with RequestType 4; RequestInfo carries "1" when create is true and
      /// "0" otherwise.
      /// </summary>
      public static void UploadAzureResource(string serverUrl, bool create, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          // The file is opened read-only, and the using block closes it as soon as the upload call
          // returns, before the proxy is closed. A missing file throws here and is logged like a
          // service error.
          using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
          {
            ((ITransferService)transferClient).UploadDefinition(
              new UploadDefinitionRequest { Stream = stream, RequestType = 4, RequestInfo = create ? "1" : "0" });
          }

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "UploadAzureResource");
          throw;
        }
      }

      /// <summary>
      /// Sends the monitoring definition with an empty RequestInfo, since no id is needed.
      /// </summary>
      public static void UploadMonitoringDefinition(string serverUrl, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
          {
            ((ITransferService)transferClient).UploadDefinition(
              new UploadDefinitionRequest { Stream = stream, RequestType = 2, RequestInfo = string.Empty });
          }

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "UploadMonitorDefinition");
          throw;
        }
      }

      /// <summary>
      /// RequestInfo is the task Guid in its default string form.
      /// </summary>
      public static void UploadTaskDefinition(string serverUrl, Guid taskId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
          {
            ((ITransferService)transferClient).UploadDefinition(
              new UploadDefinitionRequest { Stream = stream, RequestType = 1, RequestInfo = taskId.ToString() });
          }

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "UploadTaskDefinition");
          throw;
        }
      }

      /// <summary>
      /// RequestInfo packs the flag and the id into one string, "1" or "0" followed by the Guid. A
      /// true flag gives 37 characters: the 1, then the 36-character hyphenated Guid.
      /// </summary>
      public static void UploadWorkflowDefinition(string serverUrl, bool importHasChanged, Guid workflowId,
        string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
          {
            ((ITransferService)transferClient).UploadDefinition(
              new UploadDefinitionRequest
              {
                Stream = stream,
                RequestType = 0,
                RequestInfo = (importHasChanged ? "1" : "0") + workflowId.ToString()
              });
          }

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "UploadWorkflowDefinition");
          throw;
        }
      }

      /// <summary>
      /// RequestInfo is workflowId, a semicolon and the bare file name. Path.GetFileName drops the
      /// folder part, so a path ending in forms\invoice.pdf sends only invoice.pdf.
      /// </summary>
      public static void UploadMasterForm(string serverUrl, Guid workflowId, string fileName)
      {
        TransferServiceClient transferClient = new TransferServiceClient();
        try
        {
          transferClient.Endpoint.Address = new EndpointAddress(TransferServiceUrl(serverUrl));
          using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
          {
            ((ITransferService)transferClient).UploadDefinition(
              new UploadDefinitionRequest
              {
                Stream = stream,
                RequestType = 3,
                RequestInfo = string.Format("{0};{1}", workflowId, Path.GetFileName(fileName))
              });
          }

          transferClient.Close();
        }
        catch (Exception exc)
        {
          transferClient.Abort();
          HandleException(exc, "UploadMasterForm");
          throw;
        }
      }

      /// <summary>
      /// Turns each service record into a client AzureResource. The proxy is closed before the
      /// projection, which works only on data already received.
      /// </summary>
      public static AzureResource[] ListAzureResources(string serverUrl)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          RemoteAzureResource[] resources = workflowClient.ListAzureResources();

          workflowClient.Close();

          // The enum cast does not validate the value, so an unknown number from the server
          // becomes an undefined enum value rather than an error.
          return resources.Select(resource => new AzureResource
          {
            Id = resource.Id,
            Name = resource.Name,
            ResourceType = (AzureResourceSettings.AzureResourceType)resource.ResourceType
          }).ToArray();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ListAzureResources");
          throw;
        }
      }

      /// <summary>
      /// Forwards resourceId and key and returns the nested Guid arrays as received.
      /// </summary>
      public static Guid[][] AzureResourceUsers(string serverUrl, Guid resourceId, string key)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          var resourceUsers = workflowClient.AzureResourceUsers(resourceId, key);

          workflowClient.Close();

          return resourceUsers;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "AzureResourceUsers");
          throw;
        }
      }

      /// <summary>
      /// Returns the nested Guid arrays the service reports for userName.
      /// </summary>
      public static Guid[][] Office365Users(string serverUrl, string userName)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          var users = workflowClient.Office365Users(userName);

          workflowClient.Close();

          return users;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "Office365Users");
          throw;
        }
      }

      /// <summary>
      /// Deletes one Azure resource by id in a single call.
      /// </summary>
      public static void DeleteAzureResource(string serverUrl, Guid resourceId)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));
          workflowClient.DeleteAzureResource(resourceId);

          workflowClient.Close();
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "DeleteAzureResource");
          throw;
        }
      }

      /// <summary>
      /// Each record's Name becomes AzureName and DisplayName is kept; the second argument sent to
      /// the service is always an empty string, and the proxy closes after the mapping.
      /// </summary>
      public static AzureFormModel[] ListAzureFormModels(string serverUrl, Guid azureResource)
      {
        WorkflowServiceClient workflowClient = new WorkflowServiceClient();
        try
        {
          workflowClient.Endpoint.Address = new EndpointAddress(WorkflowServiceUrl(serverUrl));

          AzureFormModel[] models = workflowClient
            .ListAzureFormModels(azureResource, string.Empty)
            .Select(resource => new AzureFormModel
            {
              AzureName = resource.Name,
              DisplayName = resource.DisplayName
            }).ToArray();

          workflowClient.Close();

          return models;
        }
        catch (Exception exc)
        {
          workflowClient.Abort();
          HandleException(exc, "ListAzureFormModels");
          throw;
        }
      }

      /// <summary>
      /// Copies the reply stream into a new local file. On any failure it closes the input, tries
      /// to delete the partial file and rethrows, so a broken transfer leaves no truncated file
      /// unless that delete also fails.
      /// </summary>
      private static void DownloadFile(RemoteFileInfo fileInfo, string fileName)
      {
        try
        {
          // File.Create overwrites an existing file of the same name, so an earlier download at
          // that path is replaced.
          using (Stream outputStream = File.Create(fileName))
          {
            // 1048576 bytes is a 1 MiB buffer, reused for every chunk.
            byte[] buffer = new byte[1048576];
            int bytesRead;
            // Read returns 0 only at the end of the stream. Each write uses just bytesRead, so a
            // short last read of 300 bytes writes 300, not the whole buffer.
            while (0 < (bytesRead = fileInfo.Stream.Read(buffer, 0, buffer.Length)))
              outputStream.Write(buffer, 0, bytesRead);
          }
        }
        catch
        {
          // The input stream is closed first, before the cleanup of the local file.
          fileInfo.Stream.Close();

          // The delete is wrapped so that its own failure cannot replace the original exception.
          try { RaltaVik.Utilities.DeleteFile(fileName); }
          catch { }

          // Rethrows the copy error to the public caller, whose catch then aborts the proxy and
          // logs it.
          throw;
        }
      }
    }
  }
}
