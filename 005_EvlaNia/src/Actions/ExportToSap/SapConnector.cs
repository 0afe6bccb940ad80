/*
 * Talks to an SAP system through the ArchiveLink SAPOle component: static helpers open a
 * short-lived connection to list repositories, send a certificate, or upload one document. Every
 * helper first sets the component's global options (a licensing entry plus optional logging), then
 * opens the connection and treats a negative result as failure, throwing with the component's last
 * error message. The static UploadFile creates an instance, runs an optional barcode check that
 * depends on the archiving scenario, sends the file, and closes the connection in a finally block;
 * it returns 0 after an upload, and 1 or 2 when a barcode check stops it.
 */
using System;

namespace EvlaNia.Actions.ExportToSap
{
    /// <summary>
    /// One instance holds one connection; CloseConnection sets m_SapOle to null, so an instance
    /// cannot be reopened after it has been closed.
    /// </summary>
    public class SapConnector
    {        
        private ArchiveLink.SAPOle m_SapOle = new ArchiveLink.SAPOle();

        /// <summary>
        /// Becomes true only after a successful open, which lets CloseConnection skip closing when
        /// no connection was made.
        /// </summary>
        private bool m_Connected = false;

        /// <summary>
        /// Returns the repository names from GetRepositories; ConnectionClose runs in the finally
        /// block whether the open succeeded or threw.
        /// </summary>
        public static string[] TestConnection(string logFileName, string clientNumber, string userName, string password, string serverName, int systemNumber, string gatewayHost, string gatewayService, string language)
        {
            var sapOle = new ArchiveLink.SAPOle();

            try
            {
                SetOptions(sapOle, logFileName);

                int sapReqId = sapOle.ConnectionOpen(clientNumber, userName, password, serverName, systemNumber, gatewayHost, gatewayService, language);

                // Only a negative request id counts as failure; zero and above are accepted.
                if (0 > sapReqId)
                    throw new Exception("Connection to SAP failed:\r\n" + sapOle.GetLastErrorMsg());

                return sapOle.GetRepositories();
            }
            finally
            {
                sapOle.ConnectionClose();
            }
        }

        /// <summary>
        /// Opens its own connection, sends a certificate for the named repository, and closes again
        /// in finally whether or not either step failed.
        /// </summary>
        public static void SendCertificate(string logFileName, string clientNumber, string userName, string password, string serverName, int systemNumber, string gatewayHost, string gatewayService, string language, string repository)
        {
            var sapOle = new ArchiveLink.SAPOle();

            try
            {
                SetOptions(sapOle, logFileName);

                int sapReqId = sapOle.ConnectionOpen(clientNumber, userName, password, serverName, systemNumber, gatewayHost, gatewayService, language);

                if (0 > sapReqId)
                    throw new Exception("Connection to SAP failed:\r\n" + sapOle.GetLastErrorMsg());

                sapReqId = sapOle.SendCertificate(repository);

                if (0 > sapReqId)
                    throw new Exception("Send certificate failed:\r\n" + sapOle.GetLastErrorMsg());
            }
            finally
            {
                sapOle.ConnectionClose();
            }
        }

        /// <summary>
        /// When ConnectionOpen fails, the throw leaves m_Connected false, so a later
        /// CloseConnection does nothing.
        /// </summary>
        public void OpenConnection(string logFileName, string clientNumber, string userName, string password, string serverName, int systemNumber, string gatewayHost, string gatewayService, string language)
        {
            SetOptions(m_SapOle, logFileName);

            int sapReqId = m_SapOle.ConnectionOpen(clientNumber, userName, password, serverName, systemNumber, gatewayHost, gatewayService, language);

            if (0 > sapReqId)
                throw new Exception("Connection to SAP failed:\r\n" + m_SapOle.GetLastErrorMsg());

            m_Connected = true;
        }

        /// <summary>
        /// Options are '|'-separated key=value entries; a non-empty log file name appends log mode
        /// 1, debug level 7 and the file path, while null or empty adds no logging entries.
        /// </summary>
        private static void SetOptions(ArchiveLink.SAPOle sap, string logFileName)
        {
            string options = "|LK=YOUR_ARCHIVELINK_LICENSE_KEY";

            if (!string.IsNullOrEmpty(logFileName))
            {
                options += "|Log-Mode=1|DebugLevel=7|Log-File=" + logFileName;
            }

            int sapReqId = sap.SetGlobalOptions(options);

            if (0 > sapReqId)
                throw new Exception("Arcana ArchiveLink licensing/logging options failed:\r\n" + sap.GetLastErrorMsg());
        }

        internal void CloseConnection()
        {
            if (m_Connected)
            {
                m_SapOle.ConnectionClose();
                m_SapOle = null;
                m_Connected = false;
            }
        }

        /// <summary>
        /// Each call builds a fresh connector and connection from the settings, so no connection is
        /// kept between uploads.
        /// </summary>
        public static int UploadFile(string documentActionTempDirectory , string logFileName, ExportToSapSettings settings, string sourceFileName, string barcodeValue, string documentType)
        {       
            SapConnector connector = new SapConnector();
            // Set only after OpenConnection returns, so a failed open skips the close.
            bool opened = false;
            try
            {
                connector.OpenConnection(logFileName, settings.ClientNumber, settings.UserName, settings.Password, settings.SapServer, settings.SystemNumber, settings.GatewayHost, settings.GatewayService, settings.Language);
                opened = true;

                // CreateWorkitem matches neither case, so no barcode check runs for it.
                switch (settings.ArchivingScenario)
                {
                    case MiroNor.ArchivingScenario.DocumentArchiving:
                        // For the internal check CheckBarcode returns true when the barcode is
                        // found, so a missing barcode returns 1 without uploading.
                        if (settings.CheckInternalBarcode && !connector.CheckBarcode(barcodeValue, true))
                            return 1; //Barcode not found in SAP
                        break;
                    case MiroNor.ArchivingScenario.DocumentArchivingWithAccessibility:
                        // For the external check CheckBarcode returns true when the barcode is
                        // absent, so a barcode already in SAP returns 2 without uploading.
                        if (settings.CheckExternalBarcode && !connector.CheckBarcode(barcodeValue, false))
                            return 2; //Barcode already exists in SAP
                        break;
                }
                    
                // An exception from the upload reaches the caller only after the finally block has
                // closed the connection.
                connector.UploadFile(sourceFileName, settings.DocumentClass, settings.RepositoryId, settings.ArchivingScenario, barcodeValue, documentType);
                return 0;
            }
            finally
            {
                if (opened)
                    connector.CloseConnection();
            }
        }

        /// <summary>
        /// Both archiving scenarios send the file with the barcode; CreateWorkitem passes
        /// documentType instead and does not use the barcode.
        /// </summary>
        private void UploadFile(string sourceFileName, string documentClass, string repositoryId, 
            MiroNor.ArchivingScenario archivingScenario, string barcodeValue, string documentType)
        {
            string sapReqId = "";

            switch (archivingScenario)
            {
                case MiroNor.ArchivingScenario.DocumentArchivingWithAccessibility:
                case MiroNor.ArchivingScenario.DocumentArchiving:
                    sapReqId = m_SapOle.DocumentBarcodeSend(sourceFileName, repositoryId, barcodeValue, documentClass);
                    break;
                case MiroNor.ArchivingScenario.CreateWorkitem:
                    sapReqId = m_SapOle.DocumentWorkItemCreate(sourceFileName, repositoryId, documentType, documentClass);
                    break;
            }

            // Failure is signalled by the string "-1"; a scenario that matches no case leaves the
            // id empty and throws nothing.
            if ("-1" == sapReqId)
                throw new Exception("Export to SAP failed:\r\n" + m_SapOle.GetLastErrorMsg());
        }

        private bool CheckBarcode(string barcode, bool internalCheck)
        {
            // Mode 1 checks the internal object id and mode 2 the external barcode, and any
            // nonzero result means found; for example, mode 2 returning 0 gives foundInSap false,
            // so the method returns true.
            bool foundInSap = 0 != m_SapOle.DoesBarcodeExists(barcode, internalCheck ? 1 : 2 /* 1: internal = archOjbID 2: external = barcode */);

            return internalCheck ? foundInSap : !foundInSap;
        }
    }
}
