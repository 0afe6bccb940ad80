/*
 * Links an archived document to an SAP business object through ARCHIV_CONNECTION_INSERT and then
 * commits. Insert checks the required fields and fills the function's parameters from an
 * ArchivConnectionData, padding OBJECT_ID with zeros. It then calls the module on the shared
 * RFCConnection and finally runs BAPI_TRANSACTION_COMMIT on the same destination.
 */
using System;
using SAP.Middleware.Connector;

namespace ArchiveLinkRFC
{
    /// <summary>
    /// ARCHIV_CONNECTION_INSERT - Raw RFC für Archiv-Verknüpfung
    /// </summary>
    public class ArchivConnectionInsert
    {
        private readonly RFCConnection rfcDest;

        public ArchivConnectionInsert(RFCConnection dest)
        {
            rfcDest = dest;
        }

        public void Insert(ArchivConnectionData data)
        {
            // The five required fields are checked before any RFC call, so a missing value fails
            // without contacting SAP; null and empty count alike.
            if (data == null) throw new ArgumentNullException("data");
            if (string.IsNullOrEmpty(data.ArchivId)) throw new ArgumentException("ArchivId darf nicht leer sein!");
            if (string.IsNullOrEmpty(data.ArcDocId)) throw new ArgumentException("ArcDocId darf nicht leer sein!");
            if (string.IsNullOrEmpty(data.ObjectId)) throw new ArgumentException("ObjectId darf nicht leer sein!");
            if (string.IsNullOrEmpty(data.SapObject)) throw new ArgumentException("SapObject darf nicht leer sein!");
            if (string.IsNullOrEmpty(data.ArObject)) throw new ArgumentException("ArObject darf nicht leer sein!");

            RfcRepository repo = rfcDest.Repository;
            IRfcFunction fm = repo.CreateFunction("ARCHIV_CONNECTION_INSERT");

            // ObjectId rechtsbündig mit Nullen auffüllen
            int objectIdLen = 10;
            try
            {
                // The padding width is the default of 10, cut to the field width from the metadata
                // when that is narrower; if that lookup throws, the default of 10 stays in effect.
                objectIdLen = Math.Min(objectIdLen, fm.Metadata["OBJECT_ID"].NucLength);
            }
            catch (Exception) { }

            fm.SetValue("ARCHIV_ID", data.ArchivId);
            fm.SetValue("ARC_DOC_ID", data.ArcDocId);
            // Example: ObjectId "4711" with width 10 becomes "0000004711"; a value already as long
            // as the width is sent unchanged, since PadLeft never shortens.
            fm.SetValue("OBJECT_ID", data.ObjectId.PadLeft(objectIdLen, '0'));
            fm.SetValue("SAP_OBJECT", data.SapObject);
            fm.SetValue("AR_OBJECT", data.ArObject);

            // Optional fields are set only when non-empty, so null or empty values leave the
            // module's own defaults in place.
            if (!string.IsNullOrEmpty(data.ArDate))
                fm.SetValue("AR_DATE", data.ArDate);
            if (!string.IsNullOrEmpty(data.DocType))
                fm.SetValue("DOC_TYPE", data.DocType);
            if (!string.IsNullOrEmpty(data.Barcode))
                fm.SetValue("BARCODE", data.Barcode);
            if (!string.IsNullOrEmpty(data.FileName))
                fm.SetValue("FILENAME", data.FileName);
            if (!string.IsNullOrEmpty(data.Descr))
                fm.SetValue("DESCR", data.Descr);
            if (!string.IsNullOrEmpty(data.Creator))
                fm.SetValue("CREATOR", data.Creator);

            rfcDest.Invoke(fm);
            // The commit runs only after Invoke returns without throwing; WAIT "X" makes the
            // commit wait for the update to finish.
            CommitWork(repo);
        }

        private void CommitWork(RfcRepository repo)
        {
            IRfcFunction fm = repo.CreateFunction("BAPI_TRANSACTION_COMMIT");
            fm.SetValue("WAIT", "X");
            rfcDest.Invoke(fm);
        }
    }
}
