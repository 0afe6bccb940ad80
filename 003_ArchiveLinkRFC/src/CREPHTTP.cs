/*
 * Reads the HTTP content repository settings from SAP table CREP_HTTP through RFC_READ_TABLE and
 * returns them keyed by repository id. read asks for seven columns and splits each returned WA
 * line at the "|" delimiter. It fills an OACRepository from the parts by position and keeps only
 * rows whose URI getter succeeds.
 */
using System;
using System.Collections.Generic;
using SAP.Middleware.Connector;

namespace ArchiveLinkRFC
{

    //   Read REP_HTTP 
    //
    public class CREPHTTP
    {
        private RFCConnection rfcDest;

        public CREPHTTP(RFCConnection dest)
        {
            this.rfcDest = dest;
        }


        public Dictionary<string, OACRepository> read()
        {
            // Returned even when SAP sends no rows, as an empty dictionary.
            Dictionary<string, OACRepository> repositorys = new Dictionary<string, OACRepository>();

            IRfcFunction fm = rfcDest.Repository.CreateFunction("RFC_READ_TABLE");

            fm.SetValue("QUERY_TABLE", "CREP_HTTP");
            fm.SetValue("DELIMITER", "|");

            // The order of these FIELDS entries fixes the position of each value in the split line
            // below.
            IRfcTable fieldsTable = fm.GetTable("FIELDS");

            // CREP_ID
            fieldsTable.Append();
            fieldsTable.SetValue("FIELDNAME", "CREP_ID");
            //HTTP_SERV 
            fieldsTable.Append();
            fieldsTable.SetValue("FIELDNAME", "HTTP_SERV");
            //HTTP_SCRPT 
            fieldsTable.Append();
            fieldsTable.SetValue("FIELDNAME", "HTTP_SCRPT");
            //HTTP_PORT
            fieldsTable.Append();
            fieldsTable.SetValue("FIELDNAME", "HTTP_PORT");
            //HTTP_SPORT
            fieldsTable.Append();
            fieldsTable.SetValue("FIELDNAME", "HTTP_SPORT");
            //HTTP_NOSIG
            fieldsTable.Append();
            fieldsTable.SetValue("FIELDNAME", "HTTP_NOSIG");
            //VERSION
            fieldsTable.Append();
            fieldsTable.SetValue("FIELDNAME", "VERSION");

            rfcDest.Invoke(fm);

            IRfcTable data = fm.GetTable("DATA");

            foreach(IRfcStructure wa in data)
            {

                string[] fields = wa.GetString("WA").Split('|');
                // CREP_ID HTTP_SERV HTTP_SCRPT 
                // http_port HTTP_Sport http_nosig version
                if (fields.Length <= 0) continue;
                // Rows without a repository id or host are skipped.
                if (String.IsNullOrEmpty(fields[0])) continue;
                if (String.IsNullOrEmpty(fields[1])) continue;

                // These indexes expect seven parts per line, in FIELDS order.
                OACRepository oacrepo = new OACRepository();
                oacrepo.Repository = fields[0].Trim();
                oacrepo.HostName = fields[1].Trim();
                oacrepo.HttpScript = fields[2].Trim();
                oacrepo.HttpPort = fields[3].Trim();
                oacrepo.HttpsPort = fields[4].Trim();
                // HTTP_NOSIG "X" means no signature is required, so Signature is false only for
                // exactly "X".
                oacrepo.Signature = !"X".Equals(fields[5]);
                oacrepo.Protocol = fields[6].Trim();

                try
                {
                    // URI wird im Getter ermittelt, dient hier als valide Prüfung
                    Uri uri = oacrepo.URI;
                    // Rows whose URI cannot be built are dropped; a duplicate repository id makes
                    // Add throw, so the first row with that id is kept.
                    repositorys.Add(oacrepo.Repository, oacrepo);
                }
                catch (Exception) { }

            }

            return repositorys;

        }

    }
}
