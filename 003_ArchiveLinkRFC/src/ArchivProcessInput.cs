/*
 * Hands one archived document to SAP through ARCHIV_PROCESS_RFCINPUT and turns its reply into
 * success or an exception. Insert builds an OARFCIN structure from repository, document id, object
 * type and document type, and passes it as DOCUMENT_ENTRY. It invokes the module on the shared
 * RFCConnection and reads OKCODE and MESSAGESTRING back.
 */
using System;
using SAP.Middleware.Connector;

namespace ArchiveLinkRFC
{
    public class ArchivProcessInput
    {

        public class DocumentEntry
        {

            public string ARCHIV_ID { get; set; }
            public string ARC_DOC_ID { get; set; }
            public string AR_OBJECT { get; set; }
            public string DOC_TYPE { get; set; }
            public string BARCODE { get; set; }

        }

        public class OrgObject
        {

            public string OTYPE { get; set; } = " ";

            public string ACTORID { get; set; } = " ";
        }

        private RFCConnection rfcDest;

        public ArchivProcessInput(RFCConnection dest)
        {
            this.rfcDest = dest;
        }

        public void Insert(
            string csContentRep,
            string csDocId,
            string csArObject,
            string csDocType
            )
        {
            var repo = rfcDest.Repository;
            IRfcFunction fm = repo.CreateFunction("ARCHIV_PROCESS_RFCINPUT");
            // The structure is created from the repository's OARFCIN metadata, so its fields match
            // what DOCUMENT_ENTRY expects.
            IRfcStructure docEntry = repo.GetStructureMetadata("OARFCIN").CreateStructure();

            docEntry.SetValue("ARCHIV_ID", csContentRep);
            docEntry.SetValue("ARC_DOC_ID", csDocId);
            docEntry.SetValue("AR_OBJECT", csArObject);
            docEntry.SetValue("DOC_TYPE", csDocType);

            fm.SetValue("DOCUMENT_ENTRY", docEntry);

            rfcDest.Invoke(fm);

            string okcode = fm.GetString("OKCODE");
            string sMessage = fm.GetString("MESSAGESTRING");

            // Only an OKCODE equal to "ok" in any letter case returns; empty, null or any other
            // code throws with both the code and the message.
            if (!String.IsNullOrEmpty(okcode) && "ok".Equals(okcode.ToLower()))
                return;

            throw new Exception(string.Format("ArchivProcessInput error: {0} -> {1}", okcode, sMessage));

        }
    }
}
