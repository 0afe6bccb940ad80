/*
 * One row of the BARCODETABLE that BapiBarcodeSendList sends, field by field in the same order.
 */
namespace ArchiveLinkRFC
{
    public class BarcodeData
    {
        public string Barcode { get; set; }
        public string Contrep { get; set; }
        public string DocId   { get; set; }
        public string ArDate  { get; set; }
        public string DocType { get; set; }
    }
}
