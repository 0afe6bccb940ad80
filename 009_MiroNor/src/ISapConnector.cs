namespace MiroNor
{
    /// <summary>
    /// File archiving scenario.
    /// </summary>
    public enum ArchivingScenario
    {
        /// <summary>
        /// These members take the implicit values 0, 1 and 2. Inserting or reordering a member here
        /// changes the number that every alias below, and any stored integer, refers to.
        /// </summary>
        LateBarcode, EarlyBarcode, EarlyWorkflow,
        // The names EvlaNia's SAP export and its setup dialog give the same scenarios.
        Late = LateBarcode, Early = EarlyBarcode,
        /// <summary>
        /// Each alias has the same numeric value as the scenario it names. A switch can therefore
        /// list only one name per value, and Enum.ToString on such a value may return either name.
        /// </summary>
        DocumentArchiving = LateBarcode, DocumentArchivingWithAccessibility = EarlyBarcode, CreateWorkitem = EarlyWorkflow
    }

    /// <summary>
    /// ISapConnector interface provides access to the SAP connection.
    /// </summary>
    public interface ISapConnector
    {
        /// <summary>
        /// Test connection (OpenConnection, then CloseConnection without actually transmitting the file to OpenText).
        /// </summary>
        void TestConnection(string clientNumber, string userName, string password, string serverName,
                            int systemNumber, string gatewayHost, string gatewayService, string language);

        /// <summary>
        /// Open connection with the server for the given credentials.
        /// </summary>
        void OpenConnection(string logFileName, string clientNumber, string userName, string password, string serverName,
                            int systemNumber, string gatewayHost, string gatewayService, string language, bool debugMode);

        /// <summary>
        /// Close connection with the server.
        /// </summary>
        void CloseConnection();

        /// <summary>
        /// Close and release repurces connector.
        /// </summary>
        void Close();

        /// <summary>
        /// Check the barcode before uploading a file.
        /// </summary>
        /// <param name="barcode">In the early bardcode archiving scenraio, to check whether such barcode already exists.</param>
        bool CheckBarcode(string barcode, bool internalCheck);

        /// <summary>
        /// Upload a file from the file system.
        /// </summary>
        /// <param name="sourceFileName">The name of the file on the file system to upload.</param>
        /// <param name="documentClass">The document class.</param>
        /// <param name="repositoryId">The repository id.</param>
        /// <param name="archivingScenario">In the early bardcode archiving scenraio, metadata values are assumed to be used for computing values of barcodes.</param>
        /// <param name="barcodeValue">File uploaded with the early workflow barcode archiving scenario is stored with this value of barcode - if not empty.</param>
        /// <param name="documentType">File uploaded with the early workflow barcode archiving scenario is stored with this value of document type - if not empty.</param>
        void UploadFile(string sourceFileName, string documentClass, string repositoryId,
                        ArchivingScenario archivingScenario, string barcodeValue,
                          string documentType);
    }
}
