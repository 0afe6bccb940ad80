/*
 * Holds the values for one archive link as plain strings; ArchivConnectionInsert requires the ids
 * and object fields and sends the others only when non-empty.
 */
namespace ArchiveLinkRFC
{
    public class ArchivConnectionData
    {
        public string ArchivId { get; set; }
        public string ArcDocId { get; set; }
        public string ArDate   { get; set; }
        public string ArObject { get; set; }
        public string ObjectId { get; set; }
        public string SapObject { get; set; }
        public string DocType  { get; set; }
        public string Barcode  { get; set; }
        public string FileName { get; set; }
        public string Descr    { get; set; }
        public string Creator  { get; set; }
    }
}
