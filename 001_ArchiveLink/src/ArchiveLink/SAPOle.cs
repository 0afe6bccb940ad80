/*
 * Exposes content-server archiving to COM clients. SetGlobalOptions has to run first, because it
 * sets the licence key, mode, logging and auth id that later calls check. ConnectionOpen then logs
 * on to an RFC destination and loads the repository table. Each document method checks the
 * licence, connection, repository and file, makes a 32-digit hex document ID, stores the file on
 * the repository's content server through ArchiveDocument, and then registers that ID over RFC.
 * Failures are caught, kept in lastError for GetLastErrorMsg, and returned as -1 or "-1".
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using ArchiveLinkRFC;
using ArchiveLinkSCAN;
using ArchiveLinkAPI;
using ArchiveLinkCommon;
using System.Collections.Specialized;

namespace ArchiveLink
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F6CB8CC6-3C78-4FAB-8F8C-4A39C7E3B341")]
    [ProgId("ArchiveLink.SAPOle")]
    [ComVisible(true)]
    public class SAPOle : ISAPOle
    {

        /// <summary>
        /// These are the option keys that SetGlobalOptions reads. They are compared with the keys
        /// in the option string with case counting.
        /// </summary>
        private const string ARCH_MODE = "ARCH-Mode";
        private const string PARAMETER_DEBUGLEVEL = "DebugLevel";
        private const string PARAMETER_LOGFILE = "Log-File";
        private const string PARAMETER_LOGMODE = "Log-Mode";
        private const string PARAMETER_AUTHID = "AuthId";
        private const string PARAMETER_LICENCE = "LK";

        /// <summary>
        /// SetGlobalOptions replaces this logger. Its NoSapAccess flag switches many public methods
        /// into an emulation branch that returns a success value without any remote call.
        /// </summary>
        private AppLogger logger = AppLogger.Default();

        /// <summary>
        /// This cache is filled by the first successful GetRepository call and is then returned for
        /// every later profile name.
        /// </summary>
        private AlRepository repository;
        /// <summary>
        /// These fields are static, so a SetGlobalOptions call on any instance sets the mode and
        /// licence key for every instance in the process.
        /// </summary>
        private static int m_nMode;
        private static string licenceKey = "";



        /// <summary>
        /// Starts at -1. Only the two frontend methods set it: 0 after a document is stored, -1 on
        /// failure.
        /// </summary>
        private int currentRC = -1;
        /// <summary>
        /// get last document key for repository (OAC0)
        /// </summary>
        string ISAPOle.DocID
        {
            get { return currentDocId; }
        }
        /// <summary>
        /// get last return code for repository (OAC0)
        /// </summary>
        int ISAPOle.ReturnCode
        {
            get { return currentRC; }
        }

        /// <summary>
        /// Set only by StoreDocumentFromFrontend after a successful upload. A failed upload leaves
        /// the previous ID in place.
        /// </summary>
        private string currentDocId = "";
        /// <summary>
        /// Cleared at the start of the connection and document operations and set to the exception
        /// message when they fail. Callers read it through GetLastErrorMsg.
        /// </summary>
        private string lastError = "";
        /// <summary>
        /// Set by ConnectionOpen and dropped by ConnectionClose. constraintCheckRFC throws while it
        /// is null.
        /// </summary>
        private RFCConnection rfcDestination;
        /// <summary>
        /// Repository entries keyed by repository ID, read over the RFC destination during
        /// ConnectionOpen. Each entry supplies the content-server URI, the signature flag and the
        /// protocol version used by ArchiveDocument and SendCertificate.
        /// </summary>
        private Dictionary<string, OACRepository> repositoryTable;
        /// <summary>
        /// Holds files picked in the dialog but not yet stored. StoreDocumentFromFrontend takes one
        /// per call, and null means the dialog is shown next time.
        /// </summary>
        private List<string> fileList = null;


        void ISAPOle.launch()
        {

        }

        /// <summary>
        /// Returns the cached repository if there is one. Otherwise it loads the configured
        /// repository for the profile, asks its server for its repository list and takes the entry
        /// with the configured name. A server-info failure is only shown in a message box, and the
        /// lookup still runs on whatever list the client holds.
        /// </summary>
        private AlRepository GetRepository(string configProfile)
        {
            if (repository != null)
            {
                return repository;
            }

            // -> get Al-Repository
            AlRepository alRepo = AlRepository.getConfiguredRepository(configProfile);
            if (alRepo == null)
            {
                MessageBox.Show("Repository with profile " + configProfile + " is not configured");
                return null;
            }
            // get protocoll/repositories from Content Server
            try
            {
                alRepo.Client.ServerInfo();
            }
            catch (AlCommandException e)
            {
                MessageBox.Show(e.Message);
            }
            // check: exits Repository on the client ?
            if ((alRepo.Client.Repositories.TryGetValue(alRepo.Name, out repository) == true))
            {
                return repository;
            }
            return null;
        }

        /// <summary>
        /// Fetches the "data" component of the given document into a local file. It then hands that
        /// file to explorer, which opens it with the program registered for its type.
        /// </summary>
        void ISAPOle.DisplayDocumentFromFrontend(string profileName, string docID)
        {
            AlRepository alRepo = GetRepository(profileName);
            if (alRepo == null)
            {
                currentRC = -1;
                return;
            }


            AlComponent data = alRepo.GetDocument(docID).GetComponent("data");
            try
            {
                data.Get();
            }
            catch (Exception e)
            {
                MessageBox.Show("Component data  cannot be retrieved.\n ErrorDescription is: " + e.Message);
                // This return leaves currentRC unchanged, so it keeps the value from the previous
                // call.
                return;
            }
            Process displayer = new Process()
            {
                StartInfo =
                {
                    FileName="explorer",
                    Arguments = "\"" + data.DataFile + "\""
                }
            };
            displayer.Start();
        }

        /// <summary>
        /// Stores one file per call. Example: the user picks three files. Calls one to three each
        /// store one file and set currentRC to 0 and DocID. Call four finds the list empty, resets
        /// it to null and returns -1. Call five opens the dialog again.
        /// </summary>
        void ISAPOle.StoreDocumentFromFrontend(string profileName, string filter)
        {
            AlRepository alRepo = GetRepository(profileName);
            if (alRepo == null)
            {
                currentRC = -1;
                return;
            }

            if (fileList == null)
            {

                using (OpenFileDialog oFileDialog = new OpenFileDialog())
                {

                    oFileDialog.CheckPathExists = true;
                    oFileDialog.CheckFileExists = true;
                    oFileDialog.Multiselect = true;
                    if (oFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // FileNames keeps every selected path. The first is stored now and the
                        // rest on later calls.
                        fileList = new List<String>(oFileDialog.FileNames);

                    }
                    else
                    {
                        // Cancelling leaves fileList null, so the check below returns -1.
                        currentRC = -1;
                    }
                }
            }
            if (fileList == null || fileList.Count == 0)
            {
                fileList = null;
                currentRC = -1;
                return;
            }
            string documentFile = fileList[0];
            // The file leaves the list before the upload, so a failed CreatePut does not try it
            // again on the next call.
            fileList.RemoveAt(0);

            AlDocument newDocument = alRepo.GetDocument();

            newDocument.GetComponent().DataFile = documentFile;

            try
            {
                newDocument.CreatePut();
            }
            catch (AlCommandException ee)
            {
                currentRC = -1;
                MessageBox.Show(ee.Message);
                return;
            }
            // The COM caller reads these values after the call through the DocID and ReturnCode
            // properties.
            currentDocId = newDocument.ID;
            currentRC = 0;
        }

        public string GetLastErrorMsg()
        {
            return lastError;
        }

        /// <summary>
        /// Parses options with ParameterList, so the first character is the separator, for example
        /// ";LK=abc;DebugLevel=3;AuthId=7". LK is overwritten on every call and becomes null when
        /// absent, and a null key fails every later licence check. ARCH-Mode and AuthId change
        /// state only when they parse as integers. The method always returns 0.
        /// </summary>
        public int SetGlobalOptions([In, MarshalAsAttribute(UnmanagedType.LPStr)] string optionString)
        {
            var parameters = new ParameterList();
            parameters.LoadParameter(optionString);
            licenceKey = parameters.GetParameterValueString(PARAMETER_LICENCE);
            var arch_mode = parameters.GetParameterValueINT(ARCH_MODE);
            if (arch_mode != null)
            {
                m_nMode = (int)arch_mode;
            }
            AppLoggerConfig aconf = new AppLoggerConfig();
            aconf.logFile = parameters.GetParameterValueString(PARAMETER_LOGFILE);
            aconf.logLevel = parameters.GetParameterValueINT(PARAMETER_DEBUGLEVEL);
            aconf.logMode = parameters.GetParameterValueINT(PARAMETER_LOGMODE);
            // A new logger is built from this call's settings. A missing file, level or mode is
            // passed on as null.
            logger = AppLogger.GetInstance(aconf);
            logger.Info("SAPOle SetGlobalOptions ->SetGlobalOptions {0}  -> ok", optionString);
            String auth_id = parameters.GetParameterValueString(PARAMETER_AUTHID);
            var parsedAuthId = 0;
            // Only a numeric AuthId is passed to AlClient. An empty or non-numeric value leaves
            // the key that AlClient already holds.
            if (!String.IsNullOrEmpty(auth_id) && Int32.TryParse(auth_id, out parsedAuthId))
            {
                AlClient.SetAuthIdKey(parsedAuthId);
            }
            return 0;
        }


        /// <summary>
        /// Logs on with explicit parameters and loads the repository table. When the log level
        /// disables remote access, it skips both, still returns 0 and leaves earlier connection
        /// state as it was.
        /// </summary>
        public int ConnectionOpen([In, MarshalAs(UnmanagedType.LPStr)] string Client,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string UserName,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string Password,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string Destination,
                                    [In] int SystemNo,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string GatewayHost,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string GatewayService,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string Language)
        {


            logger.Info("SAPOle ->ConnectionOpen");
            if (logger.NoSapAccess())
            {
                logger.Info("LogLevel disables access to SAP R/3 System");
            }
            logger.Debug("Client   : {0}", Client);
            logger.Debug("UserName : {0}", UserName);
            // The password is written only as a fixed mask.
            logger.Debug("Password : {0}", "*****");
            logger.Debug("Host\t   : {0}", Destination);
            logger.Debug("SystemNo : {0}", SystemNo);
            logger.Debug("GWHost   : {0}", GatewayHost);
            logger.Debug("GWService: {0}", GatewayService);
            logger.Debug("Language : {0}", Language);

            lastError = "";
            if (!logger.NoSapAccess())
            {
                try
                {
                    // rfcDestination is assigned before the table is read, so a failing read
                    // leaves the new destination paired with the previous table.
                    rfcDestination = GetSAPConnection(Client, UserName, Password, Destination, SystemNo, GatewayHost, GatewayService, Language);
                    repositoryTable = new CREPHTTP(rfcDestination).read();
                }
                catch (Exception e)
                {
                    lastError = e.Message;
                    logger.Error("SAPOle ConnectionOpen -> failed {0} returncode:-1", e.Message);
                    return -1;
                }
            }

            logger.Info("SAPOle ConnectionOpen -> ok");
            return 0;
        }

        /// <summary>
        /// Opens a connection from a saved configuration, as written by ConnectionSave, after the
        /// licence check. An unknown name sets lastError and returns -1.
        /// </summary>
        public int ConnectionOpen([In, MarshalAs(UnmanagedType.LPStr)] string connectionName)
        {
            logger.Info("SAPOle ->ConnectionOpen");
            lastError = "";
            if (!CheckLicenceKey())
            {
                return -1;
            }
            if (logger.NoSapAccess())
            {
                logger.Info("LogLevel disables access to SAP R/3 System");
                return 0;
            }
            try
            {
                // Reads the named entry from the same configuration section that ConnectionSave
                // writes to.
                NameValueCollection config = RFCConnection.sectionName.GetConfigByName(connectionName);
                if (config == null)
                {
                    lastError = string.Format("SAPOle ConnectionOpen failed: configuration  {0}  not found ", connectionName);
                    logger.Error(lastError);
                    return -1;
                }
                RFCConnection sapConnection = new RFCConnection();
                sapConnection.FromNameValueCollection(config);
                rfcDestination = GetSAPConnection(sapConnection.Client, sapConnection.User, sapConnection.Password, sapConnection.AppServer, sapConnection.System, sapConnection.GatewayHost, sapConnection.GatewayService, sapConnection.Language);
                repositoryTable = new CREPHTTP(rfcDestination).read();
            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("SAPOle ConnectionOpen -> failed {0} ", e.Message);
                return -1;
            }

            logger.Info("SAPOle ConnectionOpen -> ok");
            return 0;
        }

        /// <summary>
        /// Only the destination is dropped. repositoryTable stays loaded, but every call that runs
        /// constraintCheckRFC fails until ConnectionOpen succeeds again.
        /// </summary>
        public int ConnectionClose()
        {
            logger.Info("SAPOle ConnectionClose");
            rfcDestination = null;
            logger.Info("SAPOle ConnectionClose -> ok returncode: 0");
            return 0;
        }

        /// <summary>
        /// Logs on with the given parameters only to test them. The connection is thrown away, and
        /// no field except lastError changes.
        /// </summary>
        public int ConnectionTest([In, MarshalAs(UnmanagedType.LPStr)] string Client,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string UserName,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string Password,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string Dest,
                                    [In] int SystemNo,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string GatewayHost,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string GatewayService,
                                    [In, MarshalAs(UnmanagedType.LPStr)] string Language)
        {
            logger.Info("SAPOle ConnectionTest");
            if (!CheckLicenceKey())
            {
                return -1;
            }
            try
            {
                lastError = "";
                GetSAPConnection(Client, UserName, Password, Dest, SystemNo, GatewayHost, GatewayService, Language);
            }
            catch (Exception e)
            {
                logger.Error("SAPOle ConnectionTest failed returncode:-1 message: {0}", e.Message);
                lastError = e.Message;
                return -1;
            }
            logger.Info("SAPOle ConnectionTest ok returncode: 0");
            return 0;
        }

        /// <summary>
        /// Returns the repository IDs from the table read at ConnectionOpen. In emulation it
        /// returns the single entry "Test", and on a licence or connection failure it returns null.
        /// </summary>
        public string[] GetRepositories()
        {
            logger.Info("SAPOle GetRepositories");
            lastError = "";
            if (!CheckLicenceKey())
            {
                return null;
            }
            if (logger.NoSapAccess())
            {
                logger.Info("LogLevel disables access to SAP R/3 System");
                return new string[] { "Test" };
            }
            try
            {
                constraintCheckRFC();
                // Passing null only checks that the table was loaded.
                ConstraintCheckRepository(null);
                string[] retValue = new string[repositoryTable.Keys.Count];
                repositoryTable.Keys.CopyTo(retValue, 0);
                logger.Info("SAPOle GetRepositories ok return {0}", String.Join(",", retValue));
                return retValue;
            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("{0} failed {1} returncode: -1", "SAPOle GetRepositories", e.Message);
                return null;
            }

        }


        /// <summary>
        /// Sends this client's certificate to the repository's content server when the table entry
        /// requires signatures. Without signatures it returns 0 and sends nothing.
        /// </summary>
        public int SendCertificate([In, MarshalAs(UnmanagedType.LPStr)] string RepositoryName)
        {
            logger.Info("SAPOle GetRepositories");
            lastError = "";
            if (!CheckLicenceKey())
            {
                return -1;
            }
            if (logger.NoSapAccess())
            {
                logger.Info("LogLevel disables access to SAP R/3 System");
                return 0;
            }
            try
            {

                constraintCheckRFC();
                ConstraintCheckRepository(RepositoryName);
                // ConstraintCheckRepository above ensures that this key exists.
                OACRepository contrep = repositoryTable[RepositoryName];
                AlClient alClient = new AlClient(contrep.URI);
                alClient.UseSecurity = contrep.Signature;
                alClient.ProtocolVersion = contrep.Protocol;
                if (!alClient.UseSecurity)
                {
                    return 0;
                }
                // Null means the content server does not list this repository.
                AlRepository contentRepository = alClient.GetRepository(RepositoryName);
                if (contentRepository == null)
                {
                    throw new Exception("repository not defined in ContentServer " + contrep.URI.ToString());
                }
                contentRepository.PutCert();
                logger.Info("certificate sent to repositry {0} on server {1}", RepositoryName, alClient.URI.ToString());
            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("send certificate to repositry {0} failed: {1}", RepositoryName, e.Message);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Creates the destination and verifies the logon. Any failure surfaces as an exception,
        /// which the public callers turn into -1.
        /// </summary>
        private RFCConnection GetSAPConnection(string Client, string UserName, string Password, string Dest, int SystemNo, string GatewayHost, string GatewayService, string Language)
        {
            RFCConnection sapConnection = RFCConnection.GetDestination(Client, UserName, Password, Dest, SystemNo, GatewayHost, GatewayService, Language);
            if (sapConnection == null)
            {
                throw new Exception("sap destination coud not be created");
            }
            sapConnection.LogonCheck();
            return sapConnection;
        }

        /// <summary>
        /// Builds a 32-character upper-case hex ID with no dashes from a new GUID. The first three
        /// fields are read back with BitConverter and printed as 8, 4 and 4 digits, and the last 8
        /// bytes as 2 digits each. On a little-endian host this gives the same digits as
        /// g.ToString("N") in upper case.
        /// </summary>
        private string CreateDocID()
        {
            Guid g = Guid.NewGuid();
            byte[] bytes = g.ToByteArray();
            uint data1 = BitConverter.ToUInt32(bytes, 0);
            ushort data2 = BitConverter.ToUInt16(bytes, 4);
            ushort data3 = BitConverter.ToUInt16(bytes, 6);
            byte[] rest = new byte[8];
            Array.Copy(bytes, 8, rest, 0, 8);

            return String.Format("{0:X8}{1:X4}{2:X4}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}{8:X2}{9:X2}{10:X2}",
                data1, data2, data3, rest[0], rest[1], rest[2], rest[3], rest[4], rest[5], rest[6], rest[7]);
        }

        /// <summary>
        /// Archives a file under a new document ID and links that ID to a business object over RFC.
        /// Returns the ID, "0" in emulation, or "-1" on failure.
        /// </summary>
        public string DocumentConnectionCreate(
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string DocumentFile,
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string ContRepID,
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string DocType,
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string archiveObject,
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string sapObject,
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string sapObjectId,
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string description)
        {
            lastError = "";
            logger.Info("SAPOle DocumentConnectionCreate");
            logger.Debug("DocFile  : {0}", DocumentFile);
            logger.Debug("ContRepID: {0}", ContRepID);
            logger.Debug("sapObjectId: {0}", sapObjectId);
            logger.Debug("DocType  : {0}", DocType);

            if (!CheckLicenceKey())
            {
                return "-1";
            }
            if (logger.NoSapAccess())
            {
                logger.Info("LogLevel disables access to SAP R/3 System");
                return "0";
            }
            try
            {
                // All checks run before anything is stored, so a missing connection, an unknown
                // repository or a missing file stores nothing.
                constraintCheckRFC();
                ConstraintCheckRepository(ContRepID);
                constraintCheckValidFile(DocumentFile);

                // The ID is made locally, so the same value names the stored document and the
                // link.
                string newDoc = CreateDocID();

                // The document is stored before the link is inserted. If the insert throws, the
                // document stays on the content server while the caller gets "-1".
                ArchiveDocument(ContRepID, DocumentFile, DocType, newDoc);

                // The link carries only the file name, without its folder.
                new ArchivConnectionInsert(rfcDestination).Insert(new ArchivConnectionData
                {
                    ArchivId = ContRepID,
                    ArcDocId = newDoc,
                    ObjectId = sapObjectId,
                    SapObject = sapObject,
                    ArObject = archiveObject,
                    FileName = Path.GetFileName(DocumentFile),
                    Descr = description
                });
                logger.Info("{0} ok return {1}", "SAPOle LinkDocument", newDoc);
                return newDoc;

            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("{0} failed {1} returncode: -1", "SAPOle LinkDocument", e.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Archives a file and sends its barcode together with the new ID, repository, document
        /// type and scan date. A null or empty ScanDate picks the shorter log label and today's
        /// local date as eight digits, year first.
        /// </summary>
        public string DocumentBarcodeSendExt(
          [In, MarshalAsAttribute(UnmanagedType.LPStr)] string DocumentFile,
          [In, MarshalAsAttribute(UnmanagedType.LPStr)] string ContRepID,
          [In, MarshalAsAttribute(UnmanagedType.LPStr)] string Barcode,
          [In, MarshalAsAttribute(UnmanagedType.LPStr)] string DocType,
          [In, MarshalAsAttribute(UnmanagedType.LPStr)] string ScanDate)
        {
            lastError = "";
            string logMsg = String.IsNullOrEmpty(ScanDate) ? "SAPOle DocumentBarcodeSend" : "SAPOle DocumentBarcodeSendExt";
            logger.Info(logMsg);
            logger.Debug("DocFile  : {0}", DocumentFile);
            logger.Debug("ContRepID: {0}", ContRepID);
            logger.Debug("Barcode  : {0}", Barcode);
            logger.Debug("DocType  : {0}", DocType);
            if (!CheckLicenceKey())
            {
                return "-1";
            }
            if (logger.NoSapAccess())
            {
                logger.Info("LogLevel disables access to SAP R/3 System");
                return "0";
            }
            try
            {
                constraintCheckRFC();
                ConstraintCheckRepository(ContRepID);
                constraintCheckValidFile(DocumentFile);

                string newDoc = CreateDocID();

                ArchiveDocument(ContRepID, DocumentFile, DocType, newDoc);

                // Each call sends a list with one element.
                new BapiBarcodeSendList(rfcDestination).send(new List<BarcodeData> {
                    new BarcodeData {
                        Barcode = Barcode,
                        DocId = newDoc,
                        Contrep = ContRepID,
                        ArDate = String.IsNullOrEmpty(ScanDate) ? DateTime.Now.ToString("yyyyMMdd") : ScanDate,
                        DocType = DocType
                    }
                });

                logger.Info("{0} ok return {1}", logMsg, newDoc);
                return newDoc;

            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("{0} failed {1} returncode: -1", logMsg, e.Message);
                return "-1";
            }


        }

        /// <summary>
        /// Same as the extended call with an empty scan date, so the date becomes today.
        /// </summary>
        public string DocumentBarcodeSend(
                    [In, MarshalAsAttribute(UnmanagedType.LPStr)] string DocumentFile,
                    [In, MarshalAsAttribute(UnmanagedType.LPStr)] string ContRepID,
                    [In, MarshalAsAttribute(UnmanagedType.LPStr)] string Barcode,
                    [In, MarshalAsAttribute(UnmanagedType.LPStr)] string DocType)
        {
            return DocumentBarcodeSendExt(DocumentFile, ContRepID, Barcode, DocType, "");

        }


        /// <summary>
        /// Returns 1 when the barcode exists and 0 when it does not or in emulation. Returns -1 on
        /// a licence failure or an error.
        /// </summary>
        public int DoesBarcodeExists([In, MarshalAsAttribute(UnmanagedType.LPStr)] string Barcode,
            [In, MarshalAsAttribute(UnmanagedType.I4)] int TableSpec)
        {
            logger.Info("SAPOle DoesBarcodeExists");
            logger.Debug("Barcode: {0}", Barcode);
            logger.Debug("Table : {0}", TableSpec);
            lastError = "";
            if (!CheckLicenceKey())
            {
                return -1;
            }
            if (logger.NoSapAccess())
            {
                logger.Info("LogLevel disables access to SAP R/3 System");
                return 0;
            }

            try
            {
                // TableSpec 2 selects the external barcode table. Every other value, 0 included,
                // selects the internal one.
                BDSBarcodeCheck.Table table = (TableSpec == 2) ? BDSBarcodeCheck.Table.BDS_BAR_EX : BDSBarcodeCheck.Table.BDS_BAR_IN;
                return new BDSBarcodeCheck(rfcDestination).checkBarcode(table, Barcode) ? 1 : 0;
            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("DoesBarcodeExists failed: {0} returncode: -1", e.Message);
                return -1;
            }

        }

        /// <summary>
        /// Archives a file, then inserts a processing entry for it with the archive object and
        /// document type. Returns the ID, "0" in emulation, or "-1".
        /// </summary>
        public string DocumentWorkItemCreate([In, MarshalAsAttribute(UnmanagedType.LPStr)] string DocumentFile,
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string ContRepID,
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string SAPARObj,
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string DocType)
        {
            logger.Info("SAPOle DocumentWorkItemCreate");
            logger.Debug("DocFile  : {0}", DocumentFile);
            logger.Debug("ContRepID: {0}", ContRepID);
            logger.Debug("SAPARObj : {0}", SAPARObj);
            logger.Debug("DocType  : {0}", DocType);
            lastError = "";
            if (!CheckLicenceKey())
            {
                return "-1";
            }
            if (logger.NoSapAccess())
            {
                // This emulation branch logs at trace level rather than info.
                logger.Trace("Attention: Debugmode: SAP EMULATION (without access to a SAP R/3 System)");
                return "0";
            }

            try
            {
                constraintCheckRFC();
                ConstraintCheckRepository(ContRepID);
                constraintCheckValidFile(DocumentFile);


                string newDoc = CreateDocID();
                ArchiveDocument(ContRepID, DocumentFile, DocType, newDoc);

                // Runs only after the file is stored, in the same order as the other archiving
                // methods.
                new ArchivProcessInput(rfcDestination).Insert(ContRepID, newDoc, SAPARObj, DocType);

                logger.Info("SAPOle DocumentWorkItemCreate ok return: {0}", newDoc);
                return newDoc;

            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("SAPOle DocumentWorkItemCreate failed {0} returncode: -1", e.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Checks the licence key and that the name is not empty, then writes the given connection
        /// settings as a named configuration. The one-argument ConnectionOpen can load it later.
        /// </summary>
        public int ConnectionSave([In, MarshalAsAttribute(UnmanagedType.LPStr)] string ConfigName,
                              [In, MarshalAsAttribute(UnmanagedType.LPStr)] string Client,
                              [In, MarshalAsAttribute(UnmanagedType.LPStr)] string User,
                              [In, MarshalAsAttribute(UnmanagedType.LPStr)] string Password,
                              [In, MarshalAsAttribute(UnmanagedType.LPStr)] string AppServerHost,
                              [In, MarshalAsAttribute(UnmanagedType.I4)] int SysNo,
                              [In, MarshalAsAttribute(UnmanagedType.LPStr)] string GatewayHost,
                              [In, MarshalAsAttribute(UnmanagedType.LPStr)] string GatewayService,
                              [In, MarshalAsAttribute(UnmanagedType.LPStr)] string Language)
        {
            lastError = "";
            if (!CheckLicenceKey())
            {
                return -1;
            }
            if (!CheckConfigName(ConfigName))
            {
                return -1;
            }
            try
            {
                RFCConnection cfg = new RFCConnection();
                cfg.Name = ConfigName;
                cfg.Client = Client;
                cfg.User = User;
                cfg.System = SysNo;
                cfg.Password = Password;
                cfg.AppServer = AppServerHost;
                cfg.GatewayHost = GatewayHost;
                cfg.GatewayService = GatewayService;
                cfg.Language = Language;

                cfg.SaveConfig();
                return 0;
            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("SAPOle ConnectionSave failed {0} returncode: -1", e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Returns the saved configuration names joined by ';', an empty string when the list is
        /// empty, or null on error.
        /// </summary>
        public string SavedConnectionsNames()
        {

            try
            {
                lastError = "";
                string[] names = RFCConnection.sectionName.GetConfigNames();
                return String.Join(";", names);
            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("SAPOle ConnectionsGetNames failed {0} returncode: -1", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the saved entries as "key=value" pairs joined by ';'. Returns null when the name
        /// is unknown or reading fails.
        /// </summary>
        public string SavedConnectionGetByName([In, MarshalAsAttribute(UnmanagedType.LPStr)] string ConnectionName)
        {
            try
            {
                NameValueCollection config = RFCConnection.sectionName.GetConfigByName(ConnectionName);
                if (config == null)
                {
                    return null;
                }
                List<string> keyValues = new List<string>();
                // Enumerating a NameValueCollection yields its keys, so each key is cast back to
                // string to look up its value.
                foreach (var key in config)
                {
                    keyValues.Add(String.Format("{0}={1}", key, config[(string)key]));
                }
                return String.Join(";", keyValues);
            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("SAPOle ConnectionsGetNames failed {0} returncode: -1", e.Message);
                return null;
            }
        }

        public string SavedScannerProfileNames()
        {
            try
            {
                string[] names = ScanProfile.sectionName.GetConfigNames();
                return String.Join(";", names);
            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("SAPOle SavedScannerProfileNames failed {0} returncode: -1", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Saves a watch-folder profile after the same licence and name checks as ConnectionSave.
        /// </summary>
        public int ScannerProfileSave(string ProfileName,
                                        string folderpath,
                                        string rfcConnection,
                                        string contRep,
                                        string sapObjectType,
                                        string archiveObject,
                                        string description,
                                        string barcode)
        {
            if (!CheckLicenceKey())
            {
                return -1;
            }
            if (!CheckConfigName(ProfileName))
            {
                return -1;
            }
            try
            {
                ScanProfile cfg = new ScanProfile();
                cfg.Name = ProfileName;
                cfg.WatchDirectory = folderpath;
                cfg.RfcDestination = rfcConnection;
                cfg.ContRep = contRep;
                cfg.SapObject = sapObjectType;
                cfg.ArchiveObject = archiveObject;
                cfg.Description = description;
                cfg.Barcode = barcode;

                cfg.SaveConfig();
                return 0;
            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("SAPOle ConnectionSave failed {0} returncode: -1", e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Uses the same "key=value;..." format as SavedConnectionGetByName, read from the
        /// scanner-profile section.
        /// </summary>
        public string SavedScannerProfileGetByName(
            [In, MarshalAsAttribute(UnmanagedType.LPStr)] string ProfileName)
        {
            try
            {
                NameValueCollection config = ScanProfile.sectionName.GetConfigByName(ProfileName);
                if (config == null)
                {
                    return null;
                }
                List<string> keyValues = new List<string>();
                foreach (var key in config)
                {
                    keyValues.Add(String.Format("{0}={1}", key, config[(string)key]));
                }
                return String.Join(";", keyValues);
            }
            catch (Exception e)
            {
                lastError = e.Message;
                logger.Error("SAPOle SavedScannerProfileNames failed {0} returncode: -1", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Passes only when the key from the last SetGlobalOptions equals the fixed literal
        /// exactly, with case counting. Otherwise it sets lastError, and the caller returns its
        /// failure value.
        /// </summary>
        private bool CheckLicenceKey()
        {
            if (String.IsNullOrEmpty(licenceKey) || !"LICENCE_KEY_PLACEHOLDER".Equals(licenceKey))
            {
                lastError = "Invalid Licence Key";
                return false;
            }
            return true;
        }

        private bool CheckConfigName(string ConfigName)
        {
            if (String.IsNullOrEmpty(ConfigName))
            {
                lastError = "Invalid Configuration Name";
                return false;
            }
            return true;
        }






        /// <summary>
        /// Throws when no destination is set and repeats the logon check on every call. A failing
        /// logon therefore stops the operation before any document is stored.
        /// </summary>
        private void constraintCheckRFC()
        {
            if (rfcDestination == null)
            {
                throw new Exception("no RFC Destination defined (missing of failed call to Connection open");
            }
            rfcDestination.LogonCheck();
        }


        /// <summary>
        /// A null ID only requires the table to be loaded. Any other ID must be a key in the table.
        /// </summary>
        private void ConstraintCheckRepository(string Contrep)
        {
            if (repositoryTable == null)
            {
                throw new Exception("no repository table defined (missing of failed call to Connection open");
            }
            if (Contrep != null && !repositoryTable.ContainsKey(Contrep))
            {
                throw new Exception("repository not found in table OAC0");
            }
        }

        /// <summary>
        /// File.Exists is false for a null or empty path and for a directory, so those fail here as
        /// well.
        /// </summary>
        private void constraintCheckValidFile(string DocumentFile)
        {
            if (!File.Exists(DocumentFile))
            {
                throw new Exception("document file " + DocumentFile + " does not exist");
            }
        }

        /// <summary>
        /// Creates a client for each call from the table entry (URI, signature flag, protocol),
        /// then creates the document under the caller's ID with one default component that holds
        /// the file and its document type. The ID must already be in repositoryTable, and
        /// exceptions propagate to the public caller.
        /// </summary>
        private void ArchiveDocument(string ContRepID, string DocumentFile, string DocumentType, string newDocId)
        {
            //new Document
            OACRepository contrep = repositoryTable[ContRepID];

            AlClient alClient = new AlClient(contrep.URI)
            {
                UseSecurity = contrep.Signature,
                ProtocolVersion = contrep.Protocol
            };
            AlRepository alRepo = alClient.GetRepository(ContRepID);
            // exits Repository on the client ?
            if (alRepo == null)
            {
                throw new Exception("repository not defined in ContentServer " + contrep.URI.ToString());
            }

            // The caller's ID becomes the document ID on the content server, so the later RFC call
            // can refer to it.
            AlDocument doc = alRepo.GetDocument(newDocId);
            AlComponent data = doc.GetComponent();
            data.DataFile = DocumentFile;
            data.SetSapDocumentType(DocumentType);
            logger.Debug("creating component data for document {0}", doc.ID);
            // create the document in the Archive (with component "data")
            doc.CreatePut();
        }



    }
}
