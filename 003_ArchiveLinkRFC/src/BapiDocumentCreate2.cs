/*
 * Creates a DMS document info record through BAPI_DOCUMENT_CREATE2 and optionally links it to
 * other SAP objects through BINARY_RELATION_CREATE. Create fills DOCUMENTDATA and DOCUMENTFILES
 * from the DocumentData and DocumentFile inputs, invokes the BAPI on the shared RFCConnection,
 * checks RETURN and commits. It then reads the created key back into a DocumentCreateResult. That
 * key, formatted by FormatDirKey, is the related object key for each link, and the links get their
 * own commit afterwards. Every failed RETURN is raised as an exception by CheckReturn.
 */
using System.Collections.Generic;
using System;
using SAP.Middleware.Connector;

namespace ArchiveLinkRFC
{
    /// <summary>
    /// Header values for the new document; Create replaces null with empty text, or with "00" and
    /// "000" for version and part.
    /// </summary>
    public class DocumentData
    {
        public string DocumentType    { get; set; }   // z.B. "DRW"
        public string DocumentNumber  { get; set; }   // z.B. ArObject oder Dokumentnummer
        public string DocumentVersion { get; set; }   // Standard "00"
        public string DocumentPart    { get; set; }   // Standard "000"
        public string Description     { get; set; }
        public string DocumentStatus  { get; set; }
        public string AuthorisGroup   { get; set; }   // Freigabegruppe (optional)
    }

    
    /// <summary>
    /// One original file for the DOCUMENTFILES table; null text fields go out as empty strings or
    /// "00", and the three optional ones are sent only when non-empty.
    /// </summary>
    public class DocumentFile
    {
        public string DocFile        { get; set; }   // Dateiname
        public string DocPath        { get; set; }   // Dateipfad (optional)
        public string DocVersion     { get; set; }   // Standard "00"
        public string DocFormat      { get; set; }   // z.B. "PDF", "TIF"
        public string StorageCat     { get; set; }   // (optional)
        public string ContRep        { get; set; }   // Content-Repository (optional)
        public string DocId          { get; set; }   // Doc-ID (optional)
        public bool   CheckIn        { get; set; }   // true = automatisch einbuchen
    }

 
    /// <summary>
    /// One link target; ObjectType and ObjectKey identify the object that BINARY_RELATION_CREATE
    /// links to the new document.
    /// </summary>
    public class DocumentObjectLink
    {
        public string ObjectType     { get; set; }   // z.B. "AUFK_OCI"
        public string ObjectKey      { get; set; }   // Businessobjekt-Schlüssel
        public string RelationType   { get; set; }   // leer = Standard-Verknüpfung "A008"
    }

   
    // ---------------------------------------------------------------
    //  Wrapper: BAPI_DOCUMENT_CREATE2 + BINARY_RELATION_CREATE
    // ---------------------------------------------------------------
    public class DocumentCreateResult
    {
        public string DocumentNumber  { get; set; }
        public string DocumentType    { get; set; }
        public string DocumentVersion { get; set; }
        public string DocumentPart    { get; set; }
    }

    /// <summary>
    /// 'RFC-BAPI' für BAPI_DOCUMENT_CREATE2 (DMS).
    ///
    /// Legt ein Businessobjekt an (Dokumentinfosatz) und verknüpft
    /// es optional mit einem SAP-Applikationsobjekt.
    /// </summary>
    public class BapiDocumentCreate2
    {
        /// <summary>
        /// The destination shared by the BAPI calls and the commits.
        /// </summary>
        private readonly RFCConnection rfcDest;

        public BapiDocumentCreate2(RFCConnection dest)
        {
            this.rfcDest = dest;
        }

        /// <summary>
        /// Legt ein DMS-Businessobjekt an und verknüpft es optional mit einem SAP-Objekt.
        /// </summary>
        public DocumentCreateResult Create(
            DocumentData docData,
            List<DocumentFile> docFiles = null,
            List<DocumentObjectLink> objectLinks = null)
        {
            RfcRepository repo = rfcDest.Repository;
            IRfcFunction fm = repo.CreateFunction("BAPI_DOCUMENT_CREATE2");

            // ---- DOCUMENTDATA ----
            IRfcStructure docDataStr = fm.GetStructure("DOCUMENTDATA");
            docDataStr.SetValue("DOCUMENTTYPE", docData.DocumentType ?? "");
            docDataStr.SetValue("DOCUMENTNUMBER", docData.DocumentNumber ?? "");
            docDataStr.SetValue("DOCUMENTVERSION", docData.DocumentVersion ?? "00");
            docDataStr.SetValue("DOCUMENTPART", docData.DocumentPart ?? "000");
            docDataStr.SetValue("DESCRIPT", docData.Description ?? "");
            docDataStr.SetValue("STATUSINTERN", docData.DocumentStatus ?? "");
            // AUTHORISGROUP is left at the BAPI's default unless a non-empty value is given.
            if (!string.IsNullOrEmpty(docData.AuthorisGroup))
                docDataStr.SetValue("AUTHORISGROUP", docData.AuthorisGroup);

            // ---- DOCUMENTFILES ----
            if (docFiles != null && docFiles.Count > 0)
            {
                // Files are written only for a non-empty list; a null or empty list creates the
                // document without originals.
                IRfcTable fileTable = fm.GetTable("DOCUMENTFILES");
                foreach (DocumentFile f in docFiles)
                {
                    fileTable.Append();
                    fileTable.SetValue("DOCFILE", f.DocFile ?? "");
                    fileTable.SetValue("DOCPATH", f.DocPath ?? "");
                    fileTable.SetValue("DOCVERSION", f.DocVersion ?? "00");
                    fileTable.SetValue("DOCFORMAT", f.DocFormat ?? "");
                    // CHECKIN is the flag "X" when true and blank when false.
                    fileTable.SetValue("CHECKIN", f.CheckIn ? "X" : "");
                    if (!string.IsNullOrEmpty(f.StorageCat))
                        fileTable.SetValue("STORAGECATEGORY", f.StorageCat);
                    if (!string.IsNullOrEmpty(f.ContRep))
                        fileTable.SetValue("CONTREP", f.ContRep);
                    if (!string.IsNullOrEmpty(f.DocId))
                        fileTable.SetValue("DOCID", f.DocId);
                }
            }

            rfcDest.Invoke(fm);

            // ---- RETURN prüfen ----
            IRfcStructure ret = fm.GetStructure("RETURN");
            // The check runs before the commit, so a failing create throws and no commit is sent.
            CheckReturn(ret, "BAPI_DOCUMENT_CREATE2");

            CommitWork(repo);

            // The key comes from the BAPI's export parameters rather than the input, so the values
            // SAP returns are the ones used for the links.
            var result = new DocumentCreateResult
            {
                DocumentNumber = fm.GetString("DOCUMENTNUMBER"),
                DocumentType = fm.GetString("DOCUMENTTYPE"),
                DocumentVersion = fm.GetString("DOCUMENTVERSION"),
                DocumentPart = fm.GetString("DOCUMENTPART")
            };

            // ---- BINARY_RELATION_CREATE für jede Verknüpfung ----
            if (objectLinks != null && objectLinks.Count > 0)
                CreateObjectLinks(repo, result, objectLinks);

            return result;
        }

        // ----------------------------------------------------------
        //  Verknüpfungen anlegen (BINARY_RELATION_CREATE)
        // ----------------------------------------------------------
        private void CreateObjectLinks(RfcRepository repo, DocumentCreateResult dir, List<DocumentObjectLink> links)
        {
            // Schlüssel des Businessobjekts (DMS_PCD1-Schlüssel)
            string bizKey = FormatDirKey(dir.DocumentType, dir.DocumentNumber, dir.DocumentVersion, dir.DocumentPart);

            // One function object serves all links; every iteration sets all five parameters again
            // before invoking it.
            IRfcFunction rel = repo.CreateFunction("BINARY_RELATION_CREATE");

            foreach (DocumentObjectLink lnk in links)
            {
                rel.SetValue("OBJECTTYPE", lnk.ObjectType ?? "");
                rel.SetValue("OBJECTKEY", lnk.ObjectKey ?? "");
                rel.SetValue("RELATED_OBJECTTYPE", "DMS_PCD1");
                rel.SetValue("RELATED_OBJECTKEY", bizKey);
                // Only a null RelationType becomes A008; an empty string is sent as it is.
                rel.SetValue("RELATIONTYPE", lnk.RelationType ?? "A008");

                rfcDest.Invoke(rel);

                // The label names the object type and key so a failing link can be told apart; the
                // loop stops at the first failure.
                CheckReturn(rel.GetStructure("RETURN"),
                    "BINARY_RELATION_CREATE (" + lnk.ObjectType + " / " + lnk.ObjectKey + ")");
            }

            // Links are committed once after the loop, and only when every link succeeded; the
            // document itself was committed before.
            CommitWork(repo);
        }

        /// <summary>
        /// Fixed-width key: type padded right to 3, number right to 25 with spaces, version to 2 and
        /// part to 3 with zeros, e.g. "DRW", "123", "0", "0" gives "DRW" + "123" + 22 spaces + "00"
        /// + "000". No argument may be null.
        /// </summary>
        private static string FormatDirKey(string docType, string docNumber, string docVersion, string docPart)
        {
            return docType.PadRight(3)
                 + docNumber.PadRight(25)
                 + docVersion.PadLeft(2, '0')
                 + docPart.PadLeft(3, '0');
        }

        /// <summary>
        /// Raises an exception with the BAPI name, the TYPE letter and MESSAGE when TYPE is neither
        /// blank nor 'S', e.g. 'E' or 'W'.
        /// </summary>
        private static void CheckReturn(IRfcStructure ret, string bapiName)
        {
            char type = ret.GetChar("TYPE");
            if (type != ' ' && type != 'S')
            {
                string msg = ret.GetString("MESSAGE");
                throw new Exception($"{bapiName} fehlgeschlagen [{type}]: {msg}");
            }
        }

        private void CommitWork(RfcRepository repo)
        {
            // WAIT "X" makes the commit wait for the updates to finish before the next call.
            IRfcFunction commit = repo.CreateFunction("BAPI_TRANSACTION_COMMIT");
            commit.SetValue("WAIT", "X");
            rfcDest.Invoke(commit);
        }
    }
}
