/*
 * Defines the data and message contracts exchanged over WCF, and the service classes that fill
 * them. The license, REST and server-info services hand calls to singleton managers such as
 * LicenseManager, WorkflowManager, DocumentManager and ServerSettings, then wrap the results in
 * these contracts. SaveLicense and the REST methods log any exception with LogException and
 * rethrow it. TransferService turns a numeric request type into a file path and opens that file as
 * a read stream inside a RemoteFileInfo. The caller must dispose that object, which closes the
 * stream and deletes generated files; uploads instead pass the incoming stream and a packed
 * RequestInfo string to a manager. Two settings classes carry a versioned text serialization so
 * they can be stored outside the WCF contracts.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using EvlaNia;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;
using System.ServiceModel;
using System.IO;
using System.Globalization;
using Rebex.Mail;
using MetaServer.Environment;
using MetaServer.Managers;
using MetaServer.Actions;
using MetaServer.Actions.Actions;
using EvlaNia.Actions;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Oauth2.v2;
using Google.Apis.Oauth2.v2.Data;
using Google.Apis.Services;
using ISerializable = MiroNor.ISerializable;
using MetaServer.Actions.InBuilt;

namespace MetaServer.Services
{
    #region RemoteServerInfo

    /// <summary>
    /// Reply of ServerInfoService.ServerInfo, which fills the identity fields from the environment
    /// and packs every other server value into Info.
    /// </summary>
    [DataContract]
    public class RemoteServerInfo
    {
        [DataMember]
        public string UserName;

        [DataMember]
        public string ComputerName;

        [DataMember]
        public string ComputerId;

        [DataMember]
        public Version Version;

        /// <summary>
        /// String pairs whose key prefix marks the group: "SN." for special folders, "SI." for
        /// server parameters, "Px." for proxy settings, "LG." for OCR languages.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> Info;

        /// <summary>
        /// ServerInfo sets this to a one-element array holding the revision component of the
        /// service assembly's version.
        /// </summary>
        [DataMember]
        public int[] ApiVersion;
    }

    #endregion

    #region RemoteFileInfo

    /// <summary>
    /// Message contract for streamed downloads. Only members marked as header or body travel over
    /// the wire; the rest stay on the server to drive cleanup.
    /// </summary>
    [MessageContract]
    public class RemoteFileInfo : IDisposable
    {
        /// <summary>
        /// The single body member, so the stream is the whole message body and the file name must
        /// travel as a header.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Stream Stream;
        /// <summary>
        /// Has no message attribute, so it is not sent. TransferService sets it from the file's
        /// length on disk when building the reply.
        /// </summary>
        public long Length;


        /// <summary>
        /// MustUnderstand makes a receiver that cannot process this header reject the message.
        /// </summary>
        [MessageHeaderAttribute(MustUnderstand = true)]
        public string FileName;
        /// <summary>
        /// When true, Dispose deletes FileName after closing the stream. TransferService sets it
        /// for files the managers generate on demand.
        /// </summary>
        public bool TemporaryFile;

        /// <summary>
        /// Makes Dispose idempotent: once set, later calls do nothing.
        /// </summary>
        bool m_Disposed;

        /// <summary>
        /// Standard dispose pattern. Only the disposing path releases anything, because closing a
        /// stream or deleting a file from a finalizer path is not done here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    // The temporary file is deleted only inside this block, that is, only when a
                    // stream was still attached at dispose time.
                    if (Stream != null)
                    {
                        // The stream is closed before the delete so that its handle on the file is
                        // released first. Nulling it keeps a later reader from using a closed
                        // stream.
                        Stream.Close();
                        Stream = null;

                        if (TemporaryFile)
                        {
                            Utilities.DeleteFile(FileName);
                        }
                    }
                }

                // Set even when disposing is false, so the object is treated as disposed after any
                // call.
                m_Disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    #endregion

    #region DownloadDefinitionRequest definition

    /// <summary>
    /// Body of a download request. TransferService.DownloadDefinition reads RequestType to choose
    /// the file; which of Guid, Date and FileName matter depends on that type.
    /// </summary>
    [MessageContract]
    public class DownloadDefinitionRequest
    {
        /// <summary>
        /// Values 0 to 12 are handled by DownloadDefinition; any other value makes it throw.
        /// </summary>
        [MessageBodyMember()]
        public int RequestType;

        [MessageBodyMember()]
        public Guid Guid = Guid.Empty;

        [MessageBodyMember()]
        public DateTime Date = DateTime.MinValue;

        [MessageBodyMember()]
        public string FileName = string.Empty;
    }

    #endregion

    #region UploadDefinitionRequest definition

    /// <summary>
    /// Upload message in which the stream is the only body member. The type and its parameters
    /// therefore travel as headers that the receiver must understand.
    /// </summary>
    [MessageContract]
    public class UploadDefinitionRequest
    {
        [MessageBodyMember(Order = 1)]
        public Stream Stream;

        [MessageHeaderAttribute(MustUnderstand = true)]
        public int RequestType;

        /// <summary>
        /// Packed parameters whose layout depends on RequestType; UploadDefinition parses each
        /// layout separately, for example a flag character followed by a Guid for workflows.
        /// </summary>
        [MessageHeaderAttribute(MustUnderstand = true)]
        public string RequestInfo;
    }

    #endregion

    #region RemoteWorkflow definition

    [DataContract]
    public class RemoteWorkflow
    {
        [DataMember]
        public Guid Id;

        [DataMember]
        public DateTime Time;

        [DataMember]
        public string Name;

        [DataMember]
        public string Description;

        [DataMember]
        public bool Enabled;

        [DataMember]
        public bool Active;
    }

    #endregion

    #region RemoteTask definition

    [DataContract]
    public class RemoteTask
    {
        [DataMember]
        public Guid Id;

        [DataMember]
        public string Name;

        [DataMember]
        public string Description;

        [DataMember]
        public bool Enabled;
    }

    #endregion

    #region RemoteAzureResource definition

    [DataContract]
    public class RemoteAzureResource
    {
        [DataMember]
        public Guid Id;

        [DataMember]
        public string Name;

        [DataMember]
        public int ResourceType;
    }

    #endregion

    #region RemoteFormModel definition

    [DataContract]
    public class RemoteFormModel
    {
        [DataMember]
        public string Name;

        [DataMember]
        public string DisplayName;
    }

    #endregion

    #region RemoteQueueStatus definition

    [DataContract]
    public class RemoteQueueStatus
    {
        [DataMember]
        public int Id;

        [DataMember]
        public string Description;

        [DataMember]
        public DateTime LastCall;

        [DataMember]
        public Guid WorkflowId;

        [DataMember]
        public string Message;

        [DataMember]
        public DateTime LastTimeApplied;

        [DataMember]
        public string LastApplied;

        [DataMember]
        public int Status;
    }

    #endregion

    #region RemoteSystemStatus definition

    /// <summary>
    /// Memory figures plus one status entry per queue, returned to clients as a single snapshot.
    /// </summary>
    [DataContract]
    public class RemoteSystemStatus
    {
        [DataMember]
        public long[] MemoryUsage;

        [DataMember]
        public RemoteQueueStatus[] QueueStatuses;
    }

    #endregion

    #region RemoteDocument definition

    /// <summary>
    /// Client-side view of one document. The byte-array members carry serialized settings or
    /// content as opaque blobs that this file never interprets.
    /// </summary>
    [DataContract]
    public class RemoteDocument
    {
        [DataMember]
        public RemoteDocumentId DocumentId;

        [DataMember]
        public DateTime SetId;

        [DataMember]
        public Guid WorkflowId;

        [DataMember]
        public string WorkflowName;

        [DataMember]
        public int ActionIndex;

        [DataMember]
        public byte[] ActionSettings;

        [DataMember]
        public byte[] ActionStatusSettings;

        [DataMember]
        public int ValidatedAs;

        [DataMember]
        public int ErrorNumber;

        [DataMember]
        public string ErrorMessage;

        [DataMember]
        public string[] ErrorException;

        /// <summary>
        /// Path entries are ActionPathInfo records, each holding indexes, a label and a timestamp.
        /// </summary>
        [DataMember]
        public ActionPathInfo[] ActionPath;

        [DataMember]
        public string ReservedKey;

        [DataMember]
        public int DuplicateNumber;

        [DataMember]
        public bool Email;

        [DataMember]
        public DateTime? EmailDate;

        [DataMember]
        public RemoteEmail[] EmailFrom;

        [DataMember]
        public RemoteEmail[] EmailTo;

        [DataMember]
        public RemoteEmail[] EmailCc;

        [DataMember]
        public string EmailSubject;

        [DataMember]
        public bool HasAttachments;

        [DataMember]
        public int[] SelectedAttachments;

        [DataMember]
        public string[] SelectedLinks;

        [DataMember]
        public byte[] Classified;

        [DataMember]
        public byte[] DocumentActionSettings;

        [DataMember]
        public byte[] ImportedDocument;

        [DataMember]
        public int FileFormat;

        [DataMember]
        public int PdfFormat;
    }

    [DataContract]
    public class PageInfo
    {
        [DataMember]
        public bool ImageCoverOnTop;
        [DataMember]
        public bool HasImageOrPath;
    }

    #endregion

    #region RemoteService definitions

    [DataContract]
    public class Workflows
    {
        [DataMember]
        public bool All;

        [DataMember]
        public Guid[] WorkflowIds;
    }

    [DataContract]
    public class TaskRunNowInfo
    {
        [DataMember]
        public string Name;

        [DataMember]
        public DateTime ScheduledTime;

        [DataMember]
        public DateTime StartTime;

        [DataMember]
        public DateTime EndTime;
    }

    [DataContract]
    public class Tasks
    {
        [DataMember]
        public bool All;

        [DataMember]
        public Guid[] TaskIds;
    }

    #endregion

    #region RemoteDocumentId definition

    /// <summary>
    /// A document key made of an action Guid plus a DateTime. TransferService builds one from a
    /// request's Guid and Date to locate a document's stored files.
    /// </summary>
    [DataContract]
    public class RemoteDocumentId
    {
        [DataMember]
        public Guid ActionId;

        [DataMember]
        public DateTime Id;
    }

    #endregion

    #region RemoteDocumentIdEx definition

    /// <summary>
    /// Adds an action index to a document key.
    /// </summary>
    [DataContract]
    public class RemoteDocumentIdEx
    {
        [DataMember]
        public RemoteDocumentId DocumentId;

        [DataMember]
        public int ActionIndex;
    }

    #endregion

    #region ActionPathInfo definition

    [DataContract]
    public class ActionPathInfo
    {
        [DataMember]
        public int NextIndex;

        [DataMember]
        public int Index;

        [DataMember]
        public int EditingIndex;

        [DataMember]
        public string Label;

        [DataMember]
        public DateTime At;
    }

    #endregion

    #region RemoteEmail definition

    [DataContract]
    public class RemoteEmail
    {
        [DataMember]
        public string DisplayName;

        [DataMember]
        public string Address;
    }

    #endregion

    #region RemoteNetworkFolders

    /// <summary>
    /// Settings payload combining the network folders, a timeout in minutes and the local system
    /// folders.
    /// </summary>
    [DataContract]
    public class RemoteNetworkFolders
    {
        [DataMember]
        public bool FolderMessage;

        [DataMember]
        public int FolderTimeoutMinutes;

        [DataMember]
        public RemoteNetworkFolder[] MetaServerFolders;

        [DataMember]
        public RemoteSystemFolder[] SystemFolders;
    }

    /// <summary>
    /// This is not really a plug-in. Required to stored in the Settings database table.
    /// </summary>
    [DataContract]
    public class RemoteNetworkFolder : ISerializable
    {
        [DataMember]
        public bool Enabled;

        [DataMember]
        public string Folder;

        [DataMember]
        public string UserName;

        /// <summary>
        /// Stored with WritePassword and read back with ReadPassword rather than the plain string
        /// methods.
        /// </summary>
        [DataMember]
        public string Password;

        [DataMember]
        public string Error;

        #region General Plug-In information

        /// <summary>
        /// The unique identifier of this Plug-In
        /// </summary>
        public Guid TypeId => new Guid("{DA11B14C-B199-42D4-811B-C08D9710348A}");

        /// <summary>
        /// A label describing this Plug-In
        /// </summary>
        public string Label => "Network Folder";

        /// <summary>
        /// A Category that can be used to group Plug-Ins
        /// </summary>
        public string Category => "Settings";

        #endregion

        #region Deserialize / Serialize

        /// <summary>
        /// Returns a new instance built from the reader and leaves this one untouched. Fields are
        /// read in the exact order Serialize wrote them for the given version.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The leading integer is the format version that Serialize writes first; it selects
            // the field layout below.
            int version = reader.ReadInt32();

            switch (version)
            {
                // Version 0 data has no Enabled or Error field, so Enabled defaults to true and
                // Error stays null.
                case 0:
                    return new RemoteNetworkFolder
                    {
                        Enabled = true,
                        Folder = reader.ReadString(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword()
                    };

                // Matches the current Serialize order: Enabled, Folder, UserName, Password, Error.
                case 1:
                    return new RemoteNetworkFolder
                    {
                        Enabled = reader.ReadBoolean(),
                        Folder = reader.ReadString(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Error = reader.ReadString()
                    };


                // Any version other than 0 or 1 cannot be read, so this throws rather than guess a
                // layout.
                default: throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Always writes format version 1. Adding a field means raising the version and adding a
        /// matching case to Deserialize, so that older stored data still loads.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write((int)1); // Version

            writer.Write(Enabled);
            writer.Write(Folder);
            writer.Write(UserName);
            writer.WritePassword(Password);
            writer.Write(Error);
        }

        #endregion
    }

    #endregion

    #region RemoteMetaServerGroups

    /// <summary>
    /// Not really a plug-in. Needed to store in MetaServerSettings
    /// </summary>
    [DataContract]
    public class RemoteMetaServerGroups
    {
        /// <summary>
        /// Wraps the group list so it can be stored as one settings value.
        /// </summary>
        [DataMember]
        public RemoteMetaServerGroup[] Groups;
    }

    /// <summary>
    /// A named list of users. Not really a plug-in. Needed to store in Settings.
    /// </summary>
    [DataContract]
    public class RemoteMetaServerGroup : ISerializable
    {
        [DataMember]
        public string Name;

        [DataMember]
        public string[] Users;

        #region General Plug-In information

        /// <summary>
        /// The unique identifier of this Plug-In
        /// </summary>
        public Guid TypeId => new Guid("{01D09D90-1148-43A4-ACEF-69D44880C148}");

        /// <summary>
        /// A label describing this Plug-In
        /// </summary>
        public string Label => "MetaServer Group";

        /// <summary>
        /// A Category that can be used to group Plug-Ins
        /// </summary>
        public string Category => "Settings";

        #endregion General Plug-In information

        #region Deserialize / Serialize

        /// <summary>
        /// Only format version 0 exists; it holds a name followed by a string array of users.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                // ReadArrayStrings must mirror the array write in Serialize so the user list
                // round-trips.
                case 0:
                    return new RemoteMetaServerGroup
                    {
                        Name = reader.ReadString(),
                        Users = reader.ReadArrayStrings()
                    };

                default: throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Writes version 0, then the fields in the order Deserialize case 0 reads them.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(0); // Version

            writer.Write(Name);
            writer.Write(Users);
        }

        #endregion
    }

    #endregion

    #region RemoteSystemFolder

    /// <summary>
    /// Describes a local folder or drive as reported to clients, with a raw type and a display form
    /// of it.
    /// </summary>
    [DataContract]
    public class RemoteSystemFolder
    {
        [DataMember]
        public string Folder;

        [DataMember]
        public string Drive;

        [DataMember]
        public string DisplayType;

        [DataMember]
        public string Type;
    }
    
    #endregion

    #region ILicenseService implementation

    /// <summary>
    /// Thin WCF façade: every member forwards to the LicenseManager singleton, and SaveLicense adds
    /// an expiry check and logging.
    /// </summary>
    public class LicenseService : ILicenseService
    {
        public RemoteConnectInfo Connect(string userName, string computerName, string clientType)
        {
            return LicenseManager.Instance.Connect(userName, computerName, clientType);
        }

        public bool IsConnected(RemoteUserInfo userInfo)
        {
            return LicenseManager.Instance.IsConnected(userInfo);
        }

        public void Disconnect(RemoteUserInfo userInfo)
        {
            LicenseManager.Instance.Disconnect(userInfo);
        }

        public RemoteUserInfo[] ActiveUsers()
        {
            return LicenseManager.Instance.ActiveUsers();
        }

        /// <summary>
        /// Packs license details into string pairs with an "LI." prefix. The Licensed entry is the
        /// bool's ToString, so "True" or "False".
        /// </summary>
        public RemoteServerLicenseInfo ServerLicenseInfo()
        {
            LicenseManager lm = LicenseManager.Instance;
            ServerComputerInfo sci = lm.ServerComputerInfo;

            return new RemoteServerLicenseInfo
            {
                Info = new Dictionary<string, string>
                {
                    ["LI.ComputerId"] = sci.ComputerId,
                    ["LI.ComputerName"] = sci.ComputerName,
                    ["LI.InfoWinOs"] = sci.WinOsInfo,
                    ["LI.MetaServerVersion"] = LicenseManager.MetaServerVersion,
                    ["LI.LicenseCodes"] = lm.JsonLicenseCodes,
                    ["LI.Licensed"] = (lm.LicenseStatus(EvlaNia.Activation.LicenseInfo.MsModule.MetaServer) == LicenseManager.Status.Licensed).ToString()
                }
            };
        }
        public bool ComputerIdMatch(string act_computer_id)
        {
            return LicenseManager.Instance.ComputerIdMatch(act_computer_id);
        }

        /// <summary>
        /// Rejects a manual license whose last-activation time is not later than the last recorded
        /// license change, then saves the JSON as received. Any failure, including a JSON parse
        /// error, is logged under "Activate" and rethrown to the caller.
        /// </summary>
        public void SaveLicense(bool deactivate, bool manual, string jsonLicenseCodes)
        {
            try
            {
                var lc = Newtonsoft.Json.JsonConvert.DeserializeObject<ActivationShared.LicenseCodes>(jsonLicenseCodes);
                // The comparison uses .Value, so a license without act_date_time_last throws when
                // manual is true; that exception goes through the same log-and-rethrow path.
                if (manual && lc.act_date_time_last.Value <= LicenseManager.Instance.LastLicenseChangeUtc)
                {
                    throw new Exception("This license file has expired.");
                }

                // The original JSON string is stored, not a re-serialized form of the parsed
                // object.
                LicenseManager.Instance.SaveLicense(jsonLicenseCodes, deactivate, true);
            }
            catch (Exception e)
            {
                LogException.WriteException(MetaServer.ServiceName, MetaServer.ServerValues(), "LicenseService", "Activate", e);
                throw;
            }
        }
    }

    #endregion

    #region IRestService

    /// <summary>
    /// REST surface for external callers. Each method forwards to a manager and logs any exception
    /// with the Label as source before rethrowing it.
    /// </summary>
    public class RestService : IRestService
    {
        const string Label = "Rest Service";

        #region Main

        /// <summary>
        /// Fixed at 1 and independent of the assembly version that ServerInfo reports.
        /// </summary>
        public int ApiVersion()
        {
            return 1;
        }

        /// <summary>
        /// Returns whatever WorkflowManager exposes for REST use; failures are logged under the
        /// manager method's name.
        /// </summary>
        public Guid[] WorkflowIds()
        {
            try
            {
                return WorkflowManager.Instance.RestWorkflowIds();
            }
            catch (Exception e)
            {
                LogException.WriteException(MetaServer.ServiceName, MetaServer.ServerValues(), Label, nameof(WorkflowManager.RestWorkflowIds), e);
                throw;
            }
        }

        /// <summary>
        /// Returns a header built from the workflow definition, or null when no definition exists
        /// for the id. Only exceptions are logged, with the workflow id attached.
        /// </summary>
        public RestWorkflow WorkflowHeader(Guid workflowId)
        {
            try
            {
                WorkflowDefinition workflowDefinition = WorkflowManager.Instance.GetWorkflowDefinition(workflowId);
                if (workflowDefinition != null)
                {
                    return new RestWorkflow
                    {
                        Id = workflowDefinition.WorkflowId,
                        Name = workflowDefinition.Name,
                        Description = workflowDefinition.Description
                    };
                }
            }
            catch (Exception e)
            {
                LogException.WriteException(MetaServer.ServiceName, MetaServer.ServerValues(), Label, nameof(WorkflowHeader), e, new List<(string, string)> { ("Workflow Id", Convert.ToString(workflowId)) });
                throw;
            }

            // Reached only when GetWorkflowDefinition returned null without throwing.
            return null;
        }

        /// <summary>
        /// Hands the files and mapped values to the ImportFromWebServiceAction singleton and
        /// returns the DateTime it produces for the new document.
        /// </summary>
        public DateTime CreateDocument(Guid workflowId, string directory, string[] fileNames, IDictionary<string, string> mappedValues)
        {
            try
            {
                return ImportFromWebServiceAction.Instance.CreateDocument(workflowId, directory, fileNames, mappedValues);
            }
            catch (Exception e)
            {
                LogException.WriteException(MetaServer.ServiceName, MetaServer.ServerValues(), Label, nameof(CreateDocument), e);
                throw;
            }
        }

        #endregion
    }

    #endregion

    #region IServerInfoService implementation

    /// <summary>
    /// Builds one snapshot of server configuration for clients by reading several singleton
    /// managers and settings into a flat string dictionary.
    /// </summary>
    public class ServerInfoService : IServerInfoService
    {
        public RemoteServerInfo ServerInfo()
        {
            // The version comes from the assembly containing this service class; its revision
            // component later becomes ApiVersion.
            Version version = System.Reflection.Assembly.GetAssembly(GetType()).GetName().Version;

            Dictionary<string, string> dict = new Dictionary<string, string>();

            // Loops over a one-element array of special names. Each adds an "SN." key only when
            // the lookup returns a non-empty value.
            foreach (MsEnvironment.SpecialName sn in new MsEnvironment.SpecialName[]
            {
                MsEnvironment.SpecialName.ModuleDataDataDirectory
            })
            {
                string key = "SN." + sn.ToString();
                string value = MsEnvironment.GetSpecialName(sn, MetaServer.ServiceName);
                if (string.IsNullOrEmpty(value) == false)
                {
                    dict.Add(key, value);
                }
            }

            WorkflowManager wm = WorkflowManager.Instance;
            DocumentManager dm = DocumentManager.Instance;
            ServerSettings ss = ServerSettings.Instance;

            // Path root with backslashes trimmed, for example a data directory "C:\Data" has root
            // "C:\" and gives "C:". Dictionary.Add throws on a repeated key, so each key below
            // must stay distinct.
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ServerDrive), Path.GetPathRoot(WorkflowManager.DataDirectory).Trim('\\'));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxTifQueues), Convert.ToString(wm.TifQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxMrcQueues), Convert.ToString(wm.MrcQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxSearchablePdfQueues), Convert.ToString(wm.SearchablePdfQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxSearchablePagesInParallel), Convert.ToString(ss.SearchablePagesInParallel));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxExportToBoxQueues), Convert.ToString(wm.ExportToBoxQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxExportToEnadocQueues), Convert.ToString(wm.ExportToEnadocQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxEditVrsQueues), Convert.ToString(wm.EditVrsQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxExtractQueues), Convert.ToString(wm.ExtractQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxPreprocessQueues), Convert.ToString(wm.PreprocessQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxScaleQueues), Convert.ToString(wm.ScaleQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxSeparateClassifyQueues), Convert.ToString(wm.SeparateClassifyQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxSeparateQueues), Convert.ToString(wm.SeparateQueues));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxDocumentCount), Convert.ToString(dm.MaxDocumentCount));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxPriorityDocumentCount), Convert.ToString(dm.MaxPriorityDocumentCount));
            // These extra-core values are fixed literals and are not read from settings; only
            // ExtraCoresCount below comes from the license.
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ExtraTifCores), "4");
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ExtraMrcCores), "6");
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ExtraSearchablePdfCores), "24");
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ExtraExportToBoxCores), "6");
            // The license count for the additional-cores module.
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ExtraCoresCount), Convert.ToString(LicenseManager.Instance.LicenseCount(EvlaNia.Activation.LicenseInfo.MsModule.MsAdditionalCores)));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ExtraEditVrsCores), "8");
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ExtraPreprocessCores), "4");
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ExtraScaleCores), "4");
            dict.Add("SI." + nameof(RemoteServerInfoParameter.LoadBalancing), Convert.ToString(dm.LoadBalancing));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.MaxLoadBalancingCount), Convert.ToString(dm.MaxLoadBalancingCount));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.DocumentTimeoutMinutes), Convert.ToString(dm.DocumentTimeoutMinutes));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ClientActivesOnly), Convert.ToString(ss.ClientActivesOnly));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ClientErrorManagement), Convert.ToString(ss.ClientErrorManagement));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ClientOrganizer), Convert.ToString(ss.ClientOrganizer));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ClientWorkflows), Convert.ToString(ss.ClientWorkflows));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ClientSkipDocuments), Convert.ToString(ss.ClientSkipDocuments));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ClientOkAll), Convert.ToString(ss.ClientOkAll));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ClientOkSelected), Convert.ToString(ss.ClientOkSelected));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ClientUnreserve), Convert.ToString(ss.ClientUnreserve));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.ClientValidateReservedOnly), Convert.ToString(ss.ClientValidateReservedOnly));
            dict.Add("SI." + nameof(RemoteServerInfoParameter.IsMetric), Convert.ToString(RegionInfo.CurrentRegion.IsMetric));
            // The invariant culture keeps digits and separators fixed whatever the server's
            // regional settings are.
            dict.Add("SI." + nameof(RemoteServerInfoParameter.StartedOn), wm.StartedOnUtc.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture)); // Must be in UTC.
            dict.Add("SI." + nameof(RemoteServerInfoParameter.LicenseReminder), ss.LicenseReminder);

            // Proxy settings
            dict.Add("Px.ProxyType", Convert.ToString(ss.ProxyType));
            // Port, user name and password are converted with Convert.ToString, which yields an
            // empty string when the value is null.
            dict.Add("Px.ProxyHost", Convert.ToString(ss.ProxyHost));
            dict.Add("Px.ProxyPort", Convert.ToString(ss.ProxyPort));
            dict.Add("Px.ProxyUserName", Convert.ToString(ss.ProxyUserName));
            dict.Add("Px.ProxyPassword", Convert.ToString(ss.ProxyPassword));


            // Searchable PDF - OCR
            dict.Add("SI." + nameof(RemoteServerInfoParameter.TesseractVersion), EvlaNia.Actions.ConvertToSearchablePdf.Tesseract.Version);
            {
                // Each inner array is read at indexes 0, 1 and 2, so every language entry must
                // hold at least three strings.
                string[][] soLanguages = EvlaNia.Actions.ConvertToSearchablePdf.Tesseract.Languages();
                dict.Add("LG.Count", Convert.ToString(soLanguages.Length));
                // Numbers languages from zero. With two languages, LG.Count is "2" and keys
                // LG.0.Type through LG.1.Label are added.
                for (int n = 0; n < soLanguages.Length; n++)
                {
                    dict.Add("LG." + n.ToString() + ".Type", soLanguages[n][0]);
                    dict.Add("LG." + n.ToString() + ".Id", soLanguages[n][1]);
                    dict.Add("LG." + n.ToString() + ".Label", soLanguages[n][2]);
                }
            }

            // User and computer names come from the environment; all configuration travels in
            // Info.
            return new RemoteServerInfo
            {
                UserName = EvlaNia.Environment.MsEnvironment.UserName,
                ComputerName = EvlaNia.Environment.MsEnvironment.ComputerName,
                ComputerId = "",
                Version = version,
                Info = dict,
                ApiVersion = new int[1] { version.Revision }
            };
        }
    }

    #endregion

    #region ITransferService implementation

    /// <summary>
    /// Serves file downloads and uploads. Downloads resolve a request type to a path and return an
    /// open stream. Uploads parse RequestInfo and pass the incoming stream to the matching manager.
    /// </summary>
    public class TransferService : ITransferService
    {
        /// <summary>
        /// Cases 0, 1, 2, 9 and 12 ask a manager to produce a file and mark it temporary, so
        /// disposing the reply deletes it. The other cases point at stored files and leave them in
        /// place.
        /// </summary>
        public RemoteFileInfo DownloadDefinition(DownloadDefinitionRequest request)
        {
            switch (request.RequestType)
            {
                #region Workflow Definition

                case 0: // Workflow Definition
                    // Request type 0 uses request.Guid to select the workflow.
                    return RemoteFileInfo(WorkflowManager.Instance.DownloadWorkflowDefinitionFile(request.Guid), true);

                #endregion

                #region Task Definition

                case 1: // Task Definition
                    return RemoteFileInfo(TaskManager.Instance.DownloadTaskDefinitionFile(request.Guid), true);

                #endregion

                #region Monitoring Definition

                case 2: // Monitoring Definition
                    return RemoteFileInfo(TaskManager.Instance.DownloadMonitoringDefinitionFile(), true);

                #endregion

                #region SQLite Database

                case 3: // SQL Database
                    // Takes the path returned for request.FileName and replaces its extension with
                    // ".csv", for example "Data.sqlite" becomes "Data.csv".
                    return RemoteFileInfo(Path.ChangeExtension(MetaServerDbManager.Instance.GetDatabaseFileName(request.FileName), ".csv"), false);

                #endregion

                #region Email Document

                case 4: // Email document
                    // Cases 4, 7, 8, 10 and 11 all build a document key from request.Guid and
                    // request.Date and differ only in which stored file is asked for.
                    return RemoteFileInfo(DocumentManager.Instance.GetDocumentEmlFileName(new RemoteDocumentId
                    {
                        ActionId = request.Guid,
                        Id = request.Date
                    }), false);

                #endregion

                #region Windows Exception

                case 5: // Windows Exception
                    // Finds a stored exception file by the request date and the given extension.
                    return RemoteFileInfo(LogException.StoredFileName(MetaServer.ServiceName, request.Date, ".ZALSANORException"), false);

                #endregion

                #region Image

                case 6:
                    // The file name is checked by ImageFileName before any file is opened.
                    return RemoteFileInfo(ImageFileName(request.FileName), false);

                #endregion

                #region Imported document

                case 7: // Imported document
                    return RemoteFileInfo(DocumentManager.Instance.GetDocumentImportedFileName(new RemoteDocumentId
                    {
                        ActionId = request.Guid,
                        Id = request.Date
                    }), false);

                #endregion

                #region PDF document

                case 8: // PDF document
                    return RemoteFileInfo(DocumentManager.Instance.GetDocumentPdfFileName(new RemoteDocumentId
                    {
                        ActionId = request.Guid,
                        Id = request.Date
                    }), false);

                #endregion

                #region Master Form

                case 9: // Master Form
                    // Uses both request.Guid and request.FileName to pick the master form.
                    return RemoteFileInfo(WorkflowManager.Instance.DownloadMasterForm(request.Guid, request.FileName), true);

                #endregion

                #region Fast PDF

                case 10:
                    return RemoteFileInfo(DocumentManager.Instance.GetDocumentFastPdfFileName(new RemoteDocumentId
                    {
                        ActionId = request.Guid,
                        Id = request.Date
                    }), false);

                #endregion

                #region Thumbnails PDF

                case 11:
                    return RemoteFileInfo(DocumentManager.Instance.GetDocumentThumbnailsPdfFileName(new RemoteDocumentId
                    {
                        ActionId = request.Guid,
                        Id = request.Date
                    }), false);

                #endregion

                #region Azure Resource

                case 12: // Azure Resource definition
                    return RemoteFileInfo(AzureResourceManager.Instance.DownloadAzureResourceFile(request.Guid), true);

                #endregion

                // Unknown request types throw, and the message includes the numeric value
                // received.
                default: throw new Exception($"Unexpected {nameof(DownloadDefinition)}.{nameof(DownloadDefinitionRequest.RequestType)}: {request.RequestType}");
            }
        }
        /// <summary>
        /// Combines fileName with the module's "Images" folder, normalizes it with GetFullPath, and
        /// throws unless the result lies under that folder. "logo.png" passes, while "..\x.png"
        /// resolves outside the folder and throws.
        /// </summary>
        private static string ImageFileName(string fileName)
        {
            // GetFullPath here gives the prefix check the same normalized form as the candidate
            // path.
            string folder = Path.GetFullPath(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, MetaServer.ServiceName), "Images"));
            // A null name becomes empty, which resolves to the folder itself and then fails the
            // prefix check below.
            string path = Path.GetFullPath(Path.Combine(folder, fileName ?? string.Empty));
            // A trailing separator is appended so that a sibling folder such as "Images2" does not
            // match the "Images" prefix.
            string prefix = folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
            // The comparison ignores case.
            if (path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) == false)
            {
                throw new Exception($"Unexpected image file name: {fileName}");
            }
            return path;
        }

        /// <summary>
        /// Opens the file read-only and wraps it with its length. A missing file is replaced by a
        /// zero-length "Empty.eml", so the client always receives a stream.
        /// </summary>
        static RemoteFileInfo RemoteFileInfo(string fileName, bool temporaryFile)
        {
            // The FileInfo is read once here and re-created after any substitution, so Length
            // matches the file actually opened.
            FileInfo fi = new FileInfo(fileName);
            if (fi.Exists == false)
            {
                // Cannot return a file not found exception. Return a 0 length eml file and let client file system know that the file do not exists.
                fileName = Path.Combine(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDirectory, MetaServer.ServiceName), "Files"), "Empty.eml");
                // The placeholder is created on first need, along with its "Files" directory, and
                // reused afterwards.
                if (File.Exists(fileName) == false)
                {
                    Utilities.CreateDirectory(Path.GetDirectoryName(fileName));
                    File.WriteAllBytes(fileName, new byte[0]);
                }
                // Refreshes the FileInfo so Length reports the placeholder's size of 0.
                fi = new FileInfo(fileName);
            }

            // The stream stays open after return; WCF reads it and the RemoteFileInfo's Dispose
            // closes it.
            return new RemoteFileInfo
            {
                FileName = fileName,
                Stream = new FileStream(fileName, FileMode.Open, FileAccess.Read),
                Length = fi.Length,
                TemporaryFile = temporaryFile
            };
        }

        /// <summary>
        /// Uploads a workflow, task, monitoring, master form or Azure resource definition to the server.
        /// </summary>
        public void UploadDefinition(UploadDefinitionRequest request)
        {
            // Each case parses RequestInfo in its own layout before passing the incoming stream to
            // a manager.
            switch (request.RequestType)
            {
                #region Workflow Definition

                case WorkflowManagerDefinitions.UploadDefinitions.Workflow:
                    // Layout is one flag character followed by the Guid text. '0' passes false and
                    // any other character passes true; an empty RequestInfo throws on the index.
                    WorkflowManager.Instance.UploadWorkflowDefinitionFile(new Guid(request.RequestInfo.Substring(1)), request.RequestInfo[0] != '0', request.Stream);
                    break;

                #endregion

                #region Task Definition

                case WorkflowManagerDefinitions.UploadDefinitions.Task:
                    // The whole RequestInfo must parse as a Guid, otherwise the Guid constructor
                    // throws.
                    TaskManager.Instance.UploadTaskDefinition(new Guid(request.RequestInfo), request.Stream);
                    break;

                #endregion

                #region Monitoring Definition

                case WorkflowManagerDefinitions.UploadDefinitions.Monitoring:
                    TaskManager.Instance.UploadMonitoringDefinition(request.Stream);
                    break;

                #endregion

                #region Master Form

                case WorkflowManagerDefinitions.UploadDefinitions.MasterForm:
                    // Layout is "Guid;name", split at the first semicolon. Without one, IndexOf
                    // returns -1 and Substring(0, -1) throws ArgumentOutOfRangeException.
                    int i = request.RequestInfo.IndexOf(';');
                    // Everything after the first semicolon is passed as the name, including any
                    // further semicolons.
                    WorkflowManager.Instance.UploadMasterForm(new Guid(request.RequestInfo.Substring(0, i)), request.RequestInfo.Substring(i + 1), request.Stream);
                    break;

                #endregion

                #region Azure Resource

                case WorkflowManagerDefinitions.UploadDefinitions.AzureResource:
                    // Only the first character of RequestInfo is used, as a flag: '0' gives false
                    // and anything else gives true.
                    AzureResourceManager.Instance.UploadAzureResource(request.RequestInfo[0] != '0', request.Stream);
                    break;

                #endregion


                // Unknown request types throw, and the message includes the value received.
                default: throw new Exception($"Unexpected {nameof(UploadDefinition)}.{nameof(UploadDefinitionRequest.RequestType)}: {request.RequestType}");
            }
        }
    }

    #endregion
}
