/*
 * Checks whether a barcode exists in one of two SAP tables by reading the BARCODE column through
 * RFC_READ_TABLE on the shared RFCConnection.
 */
using System;
using SAP.Middleware.Connector;

namespace ArchiveLinkRFC
{
    public class BDSBarcodeCheck
    {
        private RFCConnection rfcDest;

        public enum Table
        {
            BDS_BAR_IN,
            BDS_BAR_EX
        }

        public BDSBarcodeCheck(RFCConnection dest)
        {
            this.rfcDest = dest;
        }

        public bool checkBarcode(Table table, string barcode)
        {
            if (barcode == null)
            {
                // A null barcode is reported as absent without calling SAP.
                return false;
            }
            IRfcFunction fm = rfcDest.Repository.CreateFunction("RFC_READ_TABLE");
            // The enum member's name is the table name, e.g. BDS_BAR_EX queries table BDS_BAR_EX.
            string tableName = table.ToString().ToUpper();
            fm.SetValue("QUERY_TABLE", tableName);
            fm.SetValue("DELIMITER", "|");
            IRfcTable fieldsTable = fm.GetTable("FIELDS");
            fieldsTable.Append();
            fieldsTable.SetValue("FIELDNAME", "BARCODE");
            IRfcTable options = fm.GetTable("OPTIONS");
            options.Append();
            // Quotes are doubled to keep the WHERE literal intact, e.g. AB'C becomes 'AB''C'.
            options.SetValue("TEXT", "BARCODE EQ '" + barcode.Replace("'", "''") + "'");
            rfcDest.Invoke(fm);
            if (fm.GetTable("DATA").RowCount > 0) return true;
            return false;
        }
    }
}
