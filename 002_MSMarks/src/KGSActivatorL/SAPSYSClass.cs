// Stands in for the COM class KGSActivatorL.SAPSYSClass (the SAP ArchiveLink library MS_Marks was written
// against), which cannot be had. Its work is done by ArchiveLink.SAPOle (001) under other names; this class
// hands each call MS_Marks makes on to SAPOle, whose licence check stays in force.
namespace KGSActivatorL
{
    internal class SAPSYSClass
    {
        private readonly ArchiveLink.SAPOle sapOle = new ArchiveLink.SAPOle();

        public int SetGlobalOptions(string options) => sapOle.SetGlobalOptions(options);

        public string GetLastErrorMsg() => sapOle.GetLastErrorMsg();

        public int ConnectionTest(string client, string userName, string password, string serverName, int systemNumber, string gatewayHost, string gatewayService, string language)
            => sapOle.ConnectionTest(client, userName, password, serverName, systemNumber, gatewayHost, gatewayService, language);

        public int ConnectionOpen(string client, string userName, string password, string serverName, int systemNumber, string gatewayHost, string gatewayService, string language)
            => sapOle.ConnectionOpen(client, userName, password, serverName, systemNumber, gatewayHost, gatewayService, language);

        public void ConnectionClose() => sapOle.ConnectionClose();

        /// <summary>
        /// 0 when the barcode exists, 1 when it does not, -1 on error (SAPOle answers 1, 0, -1).
        /// </summary>
        public int DoesBarcodeExists(string barcode, int tableSpec)
        {
            int exists = sapOle.DoesBarcodeExists(barcode, tableSpec);
            return exists < 0 ? exists : 1 - exists;
        }

        /// <summary>
        /// SAPOle answers the new document's id, or "-1" on error; here -1 or 0, the error text going out.
        /// </summary>
        public short DocumentBarcodeSend(string sourceFileName, string repositoryId, string barcode, string documentClass, out string errorString)
            => Result(sapOle.DocumentBarcodeSend(sourceFileName, repositoryId, barcode, documentClass), out errorString);

        public short DocumentWorkItemCreate(string sourceFileName, string repositoryId, string documentType, string documentClass, out string errorString)
            => Result(sapOle.DocumentWorkItemCreate(sourceFileName, repositoryId, documentType, documentClass), out errorString);

        private short Result(string documentId, out string errorString)
        {
            errorString = sapOle.GetLastErrorMsg();
            return (short)("-1" == documentId ? -1 : 0);
        }
    }
}
