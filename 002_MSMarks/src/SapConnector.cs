/*
 * Reads versioned task parameters from a TextDeserializer and drives an SAPSYSClass instance
 * either to test an SAP connection or to archive a file. Each entry point reads a version number
 * first. For version 1 it reads the remaining fields in a fixed order that must match the writer,
 * then calls a private overload. Both paths begin with Initialize, which throws if option setup
 * fails. The upload path then opens a connection, may check the barcode, sends the document and
 * closes any connection it opened, and its integer outcome is written to a results file in the
 * task's temporary directory.
 */
using System;
using System.IO;
using RaltaVik.Exceptions;
using MiroNor;
using KGSActivatorL;

namespace MS_Marks
{
    internal class SapConnector
    {
        /// <summary>
        /// Eight values are read in the order of the private overload's parameters: four strings,
        /// the system number as an int, then three strings. The directory argument is not used
        /// here.
        /// </summary>
        internal static void TestConnection(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int taskVersionId = reader.ReadInt32();

            if (taskVersionId == 1)
            {
                TestConnection
                (
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadInt32(),
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadString()
                );
            }
            else
            {
                // Any version other than 1 is rejected before any further field is read.
                throw new RaltaVik.Exceptions.DeserializeException("ExtractMarks", label, taskVersionId);
            }
        }

        private static void TestConnection(string clientNumber, string userName, string password, string serverName, int systemNumber, string gatewayHost, string gatewayService, 
            string language)
        {
            // Initialization runs before the server-name check, so the special name below still
            // goes through option setup and can throw from it, but it never calls ConnectionTest.
            var sap = Initialize();

            if ("CheckKGSActivatorL" == serverName)
            {
                return;
            }

            // Only a negative return counts as failure; zero and positive values pass.
            var result = sap.ConnectionTest(clientNumber, userName, password, serverName, systemNumber, gatewayHost, gatewayService, language);

            if (0 > result)
            {
                throw new Exception("Unable to connect to SAP, error " + sap.GetLastErrorMsg());
            }
        }

        /// <summary>
        /// Reads 17 values in parameter order, including the scenario as an int cast to
        /// ArchivingScenario and the two barcode flags, then records the outcome.
        /// </summary>
        internal static void UploadFile(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int taskVersionId = reader.ReadInt32();

            if (taskVersionId == 1)
            {
                int result = UploadFile
                (
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadInt32(),
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadString(),
                    reader.ReadString(),
                    (ArchivingScenario)reader.ReadInt32(),
                    reader.ReadBoolean(),
                    reader.ReadBoolean(),
                    reader.ReadString(),
                    reader.ReadString()
                );

                // The file receives the marker "Processed", the integer 1 and then the upload
                // code: 0 when sent, 1 or 2 when a barcode check stopped it. If the upload throws,
                // this file is not written.
                using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSMarks")))
                {
                    writer.Write("Processed");
                    writer.Write(1);

                    writer.Write(result);
                }
            }
            else
            {
                throw new RaltaVik.Exceptions.DeserializeException("ExtractMarks", label, taskVersionId);
            }
        }

        private static int UploadFile(string logFileName, string clientNumber, string userName, string password, string serverName, int systemNumber, string gatewayHost, string gatewayService,
            string language, string sourceFileName, string documentClass, string repositoryId, ArchivingScenario archivingScenario, bool checkInternalBarcode, bool checkExternalBarcode, 
            string barcodeValue, string documentType)
        {
            // Passing logFileName makes Initialize log to that file at Log-Mode 7.
            var sap = Initialize(logFileName);

            // This is set only after a successful open, so the finally block never closes a
            // connection that was not opened, including when the open itself throws.
            bool isConnectionOpened = false;

            try
            {
                var result = sap.ConnectionOpen(clientNumber, userName, password, serverName, systemNumber, gatewayHost, gatewayService, language);

                if (0 > result)
                {
                    throw new Exception("Unable to connect to SAP, error " + sap.GetLastErrorMsg());
                }

                isConnectionOpened = true;

                // Only the late and early barcode scenarios check barcodes, and only when their
                // flag is set. Any other scenario goes straight to the upload.
                switch (archivingScenario)
                {
                    case ArchivingScenario.LateBarcode:

                        if (checkInternalBarcode)
                        {
                            // For a late barcode, the upload goes ahead only when
                            // DoesBarcodeExists returns 0. Otherwise the method returns 1, and
                            // finally still closes the connection.
                            if (!CheckBarcode(sap, barcodeValue, true))
                            {
                                return 1;
                            }
                        }

                        break;

                    case ArchivingScenario.EarlyBarcode:

                        if (checkExternalBarcode)
                        {
                            // For an early barcode the test is inverted: the upload goes ahead
                            // only when the call returns nonzero, otherwise the method returns 2.
                            if (!CheckBarcode(sap, barcodeValue, false))
                            {
                                return 2;
                            }
                        }

                        break;
                }

                UploadFile(sap, sourceFileName, documentClass, repositoryId, archivingScenario, barcodeValue, documentType);

                return 0;
            }
            finally
            {
                if (isConnectionOpened)
                {
                    sap.ConnectionClose();
                }
            }
        }

        /// <summary>
        /// Builds a pipe-delimited option string that begins and ends with '|'. With logFileName
        /// "run.log" the log part reads |Log-File=run.log|Log-Mode=7. With a null or empty name it
        /// falls back to the default path with Log-Mode=0. No caller in this class passes
        /// debugMode, so DebugLevel stays 0.
        /// </summary>
        private static SAPSYSClass Initialize(string logFileName = "", bool debugMode = false)
        {
            var sap = new SAPSYSClass();

            string options = "|LK=<LICENSE_KEY>";

            options += "|DebugLevel=" + (debugMode ? "8" : "0");

            options += "|Log-File=" + (string.IsNullOrEmpty(logFileName) ? "C:\\KGSActivatorL.log" : logFileName);
            options += "|Log-Mode=" + (string.IsNullOrEmpty(logFileName) ? "0" : "7");
            options += "|Log-ModeScreen=0";

            options += "|";

            // A negative result throws with the library's last error message, and no instance is
            // returned.
            var initResult = sap.SetGlobalOptions(options);

            if (0 > initResult)
            {
                throw new Exception("Unable to initialize KGSActivatorL, error " + sap.GetLastErrorMsg());
            }

            return sap;
        }

        /// <summary>
        /// Mode 1 is passed for an internal check and 2 for an external one, and check is true only
        /// when the call returns 0. The internal case returns check unchanged; the external case
        /// returns its inverse.
        /// </summary>
        private static bool CheckBarcode(SAPSYSClass sap, string barcode, bool internalCheck)
        {
            var check = (0 == sap.DoesBarcodeExists(barcode, internalCheck ? 1 : 2));

            if (internalCheck)
            {
                return check;
            }
            else
            {
                return !check;
            }
        }

        private static void UploadFile(SAPSYSClass sap, string sourceFileName, string documentClass, string repositoryId, ArchivingScenario archivingScenario, 
            string barcodeValue, string documentType)
        {
            // Because result starts at 0, a scenario other than the three listed makes no call and
            // passes the negative-result test without error.
            short result = 0;
            string errorString;

            switch (archivingScenario)
            {
                case ArchivingScenario.LateBarcode:
                case ArchivingScenario.EarlyBarcode:

                    // Both barcode scenarios send the file under the barcode value, while
                    // EarlyWorkflow creates a work item keyed by documentType instead.
                    result = sap.DocumentBarcodeSend(sourceFileName, repositoryId, barcodeValue, documentClass, out errorString);

                    break;

                case ArchivingScenario.EarlyWorkflow:

                    result = sap.DocumentWorkItemCreate(sourceFileName, repositoryId, documentType, documentClass, out errorString);

                    break;
            }

            if (0 > result)
            {
                throw new Exception("Unable to export to SAP, error " + sap.GetLastErrorMsg());
            }
        }
    }
}
