/*
 * Sends a batch of barcodes to SAP in one BAPI_BARCODE_SENDLIST call, one BARCODETABLE row per
 * BarcodeData, and throws if the RETURN structure reports anything but success.
 */
using System;
using System.Collections.Generic;
using SAP.Middleware.Connector;

namespace ArchiveLinkRFC
{
    public class BapiBarcodeSendList
    {
        private RFCConnection rfcDest;

        public BapiBarcodeSendList(RFCConnection dest)
        {
            this.rfcDest = dest;
        }

        public void send(List<BarcodeData> barcodeList)
        {
            IRfcFunction fm = rfcDest.Repository.CreateFunction("BAPI_BARCODE_SENDLIST");

            IRfcTable table = fm.GetTable("BARCODETABLE");
            // An empty list still invokes the BAPI with an empty table; a null list throws before
            // any call.
            foreach (BarcodeData barcodeData in barcodeList)
            {
                table.Append();
                table.SetValue("BARCODE", barcodeData.Barcode);
                table.SetValue("CONTREP", barcodeData.Contrep);
                table.SetValue("DOCID", barcodeData.DocId);
                table.SetValue("ARDATE", barcodeData.ArDate);
                table.SetValue("DOCTYPE", barcodeData.DocType);
            }

            rfcDest.Invoke(fm);

            IRfcStructure ret = fm.GetStructure("RETURN");
            char type = ret.GetChar("TYPE");

            // A blank TYPE or 'S' counts as success; any other letter, warnings included, throws
            // with the returned message.
            if (!Char.IsWhiteSpace(type) && type != 'S')
            {
                string message = ret.GetString("MESSAGE");
                if (message == null) message = "not available";
                throw new Exception("BAPI execution failed: " + message);
            }
        }
    }
}
