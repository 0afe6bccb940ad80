// Stand-in for the SAP system behind SAP .NET Connector 3: a system is a folder
// $SAP_STANDIN_DIR/<ASHOST>_<SYSNR> (default: <temp>/sap-standin) holding one file per table
// (<TABLE>.tab, one row a line, values tab-separated in the order of Tables below). It answers
// the function modules the ArchiveLink code calls from those tables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SAP.Middleware.Connector
{
    internal class SapSystem
    {
        /// <summary>Tables the system has and their fields; a first field MANDT makes a table client-dependent.</summary>
        static readonly Dictionary<string, string[]> Tables = Split(new Dictionary<string, string>
        {
            ["CREP_HTTP"] = "CREP_ID HTTP_SERV HTTP_SCRPT HTTP_PORT HTTP_SPORT HTTP_NOSIG VERSION",
            ["USR02"] = "MANDT BNAME PASSWORD",
            ["TOADV"] = "AR_OBJECT DOC_TYPE",
            ["TOA01"] = "MANDT SAP_OBJECT OBJECT_ID ARCHIV_ID ARC_DOC_ID AR_OBJECT AR_DATE DOC_TYPE FILENAME DESCR CREATOR",
            ["BDS_BAR_IN"] = "MANDT BARCODE SAP_OBJECT OBJECT_ID AR_OBJECT",
            ["BDS_BAR_EX"] = "MANDT BARCODE CONTREP DOCID ARDATE DOCTYPE",
            ["SWWWIHEAD"] = "MANDT WI_ID ARCHIV_ID ARC_DOC_ID AR_OBJECT DOC_TYPE",
            ["DRAW"] = "MANDT DOKAR DOKNR DOKVR DOKTL DKTXT DOKST",
            ["SRGBTBREL"] = "MANDT RELTYPE TYPEID_A INSTID_A TYPEID_B INSTID_B",
        });

        static readonly Dictionary<string, string[]> Structures = Split(new Dictionary<string, string>
        {
            ["BAPIRET2"] = "TYPE ID NUMBER MESSAGE",
            ["RFC_DB_FLD"] = "FIELDNAME OFFSET LENGTH TYPE FIELDTEXT",
            ["RFC_DB_OPT"] = "TEXT",
            ["TAB512"] = "WA",
            ["BAPIBARCOD"] = "BARCODE CONTREP DOCID ARDATE DOCTYPE",
            ["OARFCIN"] = "ARCHIV_ID ARC_DOC_ID AR_OBJECT DOC_TYPE BARCODE",
            ["BAPI_DOC_DRAW2"] = "DOCUMENTTYPE DOCUMENTNUMBER DOCUMENTVERSION DOCUMENTPART DESCRIPT STATUSINTERN AUTHORISGROUP",
            ["BAPI_DOC_FILES2"] = "DOCFILE DOCPATH DOCVERSION DOCFORMAT CHECKIN STORAGECATEGORY CONTREP DOCID",
        });

        /// <summary>Function interfaces: NAME is a character field (NAME:len with its length), NAME:R:TYPE a structure, NAME:T:TYPE a table.</summary>
        static readonly Dictionary<string, string> Functions = new Dictionary<string, string>
        {
            ["RFC_READ_TABLE"] = "QUERY_TABLE DELIMITER FIELDS:T:RFC_DB_FLD OPTIONS:T:RFC_DB_OPT DATA:T:TAB512",
            ["ARCHIV_CONNECTION_INSERT"] = "ARCHIV_ID ARC_DOC_ID AR_DATE AR_OBJECT OBJECT_ID:50 SAP_OBJECT DOC_TYPE BARCODE FILENAME DESCR CREATOR",
            ["BAPI_TRANSACTION_COMMIT"] = "WAIT RETURN:R:BAPIRET2",
            ["BAPI_BARCODE_SENDLIST"] = "BARCODETABLE:T:BAPIBARCOD RETURN:R:BAPIRET2",
            ["ARCHIV_PROCESS_RFCINPUT"] = "DOCUMENT_ENTRY:R:OARFCIN OKCODE MESSAGESTRING",
            ["BAPI_DOCUMENT_CREATE2"] = "DOCUMENTDATA:R:BAPI_DOC_DRAW2 DOCUMENTFILES:T:BAPI_DOC_FILES2 DOCUMENTTYPE DOCUMENTNUMBER DOCUMENTVERSION DOCUMENTPART RETURN:R:BAPIRET2",
            ["BINARY_RELATION_CREATE"] = "OBJECTTYPE OBJECTKEY RELATED_OBJECTTYPE RELATED_OBJECTKEY RELATIONTYPE RETURN:R:BAPIRET2",
        };

        static readonly object fileLock = new object();
        readonly string folder;
        string client;

        SapSystem(string folder) { this.folder = folder; }

        static Dictionary<string, string[]> Split(Dictionary<string, string> d)
        {
            return d.ToDictionary(kv => kv.Key, kv => kv.Value.Split(' '));
        }

        internal static string Root =>
            Environment.GetEnvironmentVariable("SAP_STANDIN_DIR") ?? Path.Combine(Path.GetTempPath(), "sap-standin");

        internal static SapSystem Reach(string host, string sysnr)
        {
            string folder = Path.Combine(Root, host + "_" + (sysnr ?? "").PadLeft(2, '0'));
            if (string.IsNullOrEmpty(host) || !Directory.Exists(folder))
                throw new RfcCommunicationException("partner '" + host + ":33" + (sysnr ?? "").PadLeft(2, '0') + "' not reached");
            return new SapSystem(folder);
        }

        internal void Logon(string mandt, string user, string password)
        {
            client = mandt;
            bool known = Rows("USR02").Any(r => r["BNAME"] == (user ?? "").ToUpperInvariant() && r["PASSWORD"] == password);
            if (!known) throw new RfcLogonException("Name or password is incorrect (repeat logon)");
        }

        internal static RfcFunctionMetadata FunctionInterface(string name)
        {
            string spec;
            if (name == null || !Functions.TryGetValue(name, out spec))
                throw new RfcInvalidParameterException("function module " + name + " not found");
            var parameters = new Dictionary<string, RfcParameterMetadata>();
            foreach (string p in spec.Split(' '))
            {
                string[] t = p.Split(':');
                if (t.Length == 3) parameters[t[0]] = new RfcParameterMetadata(t[0], t[1][0], 0, StructureFields(t[2]));
                else parameters[t[0]] = new RfcParameterMetadata(t[0], 'S', t.Length == 2 ? int.Parse(t[1]) : 0, null);
            }
            return new RfcFunctionMetadata(name, parameters);
        }

        internal static string[] StructureFields(string name)
        {
            string[] fields;
            if (name == null || !Structures.TryGetValue(name, out fields))
                throw new RfcInvalidParameterException("structure " + name + " not found");
            return fields;
        }

        // ---- tables ----

        List<Dictionary<string, string>> Rows(string table)
        {
            string[] fields;
            if (!Tables.TryGetValue(table ?? "", out fields)) throw new RfcAbapException("TABLE_NOT_AVAILABLE", "table " + table + " not available");
            string file = Path.Combine(folder, table + ".tab");
            var rows = new List<Dictionary<string, string>>();
            lock (fileLock)
            {
                if (!File.Exists(file)) return rows;
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.Length == 0) continue;
                    string[] v = line.Split('\t');
                    var row = new Dictionary<string, string>();
                    for (int i = 0; i < fields.Length; i++) row[fields[i]] = i < v.Length ? v[i] : "";
                    if (fields[0] != "MANDT" || row["MANDT"] == client) rows.Add(row);
                }
            }
            return rows;
        }

        void Insert(string table, Dictionary<string, string> row)
        {
            string[] fields = Tables[table];
            if (fields[0] == "MANDT") row["MANDT"] = client;
            string line = string.Join("\t", fields.Select(f => row.ContainsKey(f) ? row[f] : ""));
            lock (fileLock) File.AppendAllText(Path.Combine(folder, table + ".tab"), line + "\n");
        }

        void Delete(string table, Func<Dictionary<string, string>, bool> match)
        {
            string[] fields = Tables[table];
            string file = Path.Combine(folder, table + ".tab");
            lock (fileLock)
            {
                if (!File.Exists(file)) return;
                var kept = File.ReadAllLines(file).Where(line =>
                {
                    if (line.Length == 0) return false;
                    string[] v = line.Split('\t');
                    var row = new Dictionary<string, string>();
                    for (int i = 0; i < fields.Length; i++) row[fields[i]] = i < v.Length ? v[i] : "";
                    return (fields[0] == "MANDT" && row["MANDT"] != client) || !match(row);
                });
                File.WriteAllLines(file, kept.ToArray());
            }
        }

        // ---- function modules ----

        internal void Run(IRfcFunction f, RfcDestination destination)
        {
            switch (f.Metadata.Name)
            {
                case "RFC_READ_TABLE": ReadTable(f); break;
                case "ARCHIV_CONNECTION_INSERT": ConnectionInsert(f, destination); break;
                case "BAPI_TRANSACTION_COMMIT": Commit(destination); break;
                case "BAPI_BARCODE_SENDLIST": BarcodeSendList(f); break;
                case "ARCHIV_PROCESS_RFCINPUT": ProcessRfcInput(f); break;
                case "BAPI_DOCUMENT_CREATE2": DocumentCreate(f, destination); break;
                case "BINARY_RELATION_CREATE": RelationCreate(f, destination); break;
            }
        }

        static readonly Regex Condition = new Regex(@"^\s*(\w+)\s+(?:EQ|=)\s+'((?:[^']|'')*)'\s*(?:AND\s+|$)", RegexOptions.IgnoreCase);

        void ReadTable(IRfcFunction f)
        {
            string table = f.GetString("QUERY_TABLE");
            var rows = Rows(table);
            string[] all = Tables[table];
            var fields = f.GetTable("FIELDS").Select(r => r.GetString("FIELDNAME")).ToList();
            if (fields.Count == 0) fields = all.ToList();
            foreach (string field in fields)
                if (!all.Contains(field)) throw new RfcAbapException("FIELD_NOT_VALID", field);

            // WHERE condition: FIELD EQ 'value' [AND ...], quotes inside the value doubled.
            string where = string.Join(" ", f.GetTable("OPTIONS").Select(r => r.GetString("TEXT"))).Trim();
            var conditions = new List<KeyValuePair<string, string>>();
            while (where.Length > 0)
            {
                Match m = Condition.Match(where);
                if (!m.Success || !all.Contains(m.Groups[1].Value.ToUpperInvariant())) throw new RfcAbapException("OPTION_NOT_VALID", where);
                conditions.Add(new KeyValuePair<string, string>(m.Groups[1].Value.ToUpperInvariant(), m.Groups[2].Value.Replace("''", "'")));
                where = where.Substring(m.Length);
            }

            IRfcTable data = f.GetTable("DATA");
            foreach (var row in rows.Where(r => conditions.All(c => r[c.Key] == c.Value)))
            {
                data.Append();
                data.SetValue("WA", string.Join(f.GetString("DELIMITER"), fields.Select(x => row[x])));
            }
        }

        void ConnectionInsert(IRfcFunction f, RfcDestination destination)
        {
            string archiv = f.GetString("ARCHIV_ID");
            if (!Rows("CREP_HTTP").Any(r => r["CREP_ID"] == archiv))
                throw new RfcAbapException("ERROR_CONECTIONTABLE", "content repository " + archiv + " is not defined");
            var row = new Dictionary<string, string>();
            foreach (string field in new[] { "SAP_OBJECT", "OBJECT_ID", "ARCHIV_ID", "ARC_DOC_ID", "AR_OBJECT", "AR_DATE", "DOC_TYPE", "FILENAME", "DESCR", "CREATOR" })
                row[field] = f.GetString(field);
            if (row["AR_DATE"] == "") row["AR_DATE"] = DateTime.Now.ToString("yyyyMMdd");
            lock (destination.PendingWork) destination.PendingWork.Add(() => Insert("TOA01", row));
        }

        void Commit(RfcDestination destination)
        {
            lock (destination.PendingWork)
            {
                foreach (Action work in destination.PendingWork) work();
                destination.PendingWork.Clear();
            }
        }

        /// <summary>
        /// An external barcode that matches an internal one (BDS_BAR_IN) links the document to
        /// that object (TOA01) and clears the internal entry; otherwise it waits in BDS_BAR_EX.
        /// </summary>
        void BarcodeSendList(IRfcFunction f)
        {
            IRfcStructure ret = f.GetStructure("RETURN");
            foreach (IRfcStructure item in f.GetTable("BARCODETABLE"))
            {
                string barcode = item.GetString("BARCODE");
                if (barcode == "" || Rows("BDS_BAR_EX").Any(r => r["BARCODE"] == barcode))
                {
                    ret.SetValue("TYPE", "E");
                    ret.SetValue("MESSAGE", barcode == "" ? "Barcode is missing" : "Barcode " + barcode + " already exists");
                    return;
                }
                var intern = Rows("BDS_BAR_IN").FirstOrDefault(r => r["BARCODE"] == barcode);
                if (intern != null)
                {
                    Insert("TOA01", new Dictionary<string, string>
                    {
                        ["SAP_OBJECT"] = intern["SAP_OBJECT"], ["OBJECT_ID"] = intern["OBJECT_ID"], ["AR_OBJECT"] = intern["AR_OBJECT"],
                        ["ARCHIV_ID"] = item.GetString("CONTREP"), ["ARC_DOC_ID"] = item.GetString("DOCID"),
                        ["AR_DATE"] = item.GetString("ARDATE"), ["DOC_TYPE"] = item.GetString("DOCTYPE"),
                    });
                    Delete("BDS_BAR_IN", r => r["BARCODE"] == barcode);
                }
                else
                {
                    Insert("BDS_BAR_EX", new Dictionary<string, string>
                    {
                        ["BARCODE"] = barcode, ["CONTREP"] = item.GetString("CONTREP"), ["DOCID"] = item.GetString("DOCID"),
                        ["ARDATE"] = item.GetString("ARDATE"), ["DOCTYPE"] = item.GetString("DOCTYPE"),
                    });
                }
            }
            ret.SetValue("TYPE", "S");
        }

        /// <summary>Starts a work item for a stored document whose document type is defined in TOADV.</summary>
        void ProcessRfcInput(IRfcFunction f)
        {
            IRfcStructure entry = f.GetStructure("DOCUMENT_ENTRY");
            string arObject = entry.GetString("AR_OBJECT");
            if (!Rows("TOADV").Any(r => r["AR_OBJECT"] == arObject))
            {
                f.SetValue("OKCODE", "ER");
                f.SetValue("MESSAGESTRING", "document type " + arObject + " is not defined");
                return;
            }
            string id = (Rows("SWWWIHEAD").Count + 1).ToString().PadLeft(12, '0');
            Insert("SWWWIHEAD", new Dictionary<string, string>
            {
                ["WI_ID"] = id, ["ARCHIV_ID"] = entry.GetString("ARCHIV_ID"), ["ARC_DOC_ID"] = entry.GetString("ARC_DOC_ID"),
                ["AR_OBJECT"] = arObject, ["DOC_TYPE"] = entry.GetString("DOC_TYPE"),
            });
            f.SetValue("OKCODE", "OK");
            f.SetValue("MESSAGESTRING", "work item " + id + " created");
        }

        void DocumentCreate(IRfcFunction f, RfcDestination destination)
        {
            IRfcStructure d = f.GetStructure("DOCUMENTDATA");
            IRfcStructure ret = f.GetStructure("RETURN");
            string type = d.GetString("DOCUMENTTYPE"), number = d.GetString("DOCUMENTNUMBER");
            if (type == "")
            {
                ret.SetValue("TYPE", "E"); ret.SetValue("MESSAGE", "Document type is missing");
                return;
            }
            var draw = Rows("DRAW");
            if (number == "")
                number = (draw.Where(r => r["DOKAR"] == type).Select(r => long.TryParse(r["DOKNR"], out long n) ? n : 0).DefaultIfEmpty(0).Max() + 1).ToString().PadLeft(10, '0');
            else if (draw.Any(r => r["DOKAR"] == type && r["DOKNR"] == number && r["DOKVR"] == d.GetString("DOCUMENTVERSION") && r["DOKTL"] == d.GetString("DOCUMENTPART")))
            {
                ret.SetValue("TYPE", "E"); ret.SetValue("MESSAGE", "Document " + type + " " + number + " already exists");
                return;
            }
            var row = new Dictionary<string, string>
            {
                ["DOKAR"] = type, ["DOKNR"] = number, ["DOKVR"] = d.GetString("DOCUMENTVERSION"), ["DOKTL"] = d.GetString("DOCUMENTPART"),
                ["DKTXT"] = d.GetString("DESCRIPT"), ["DOKST"] = d.GetString("STATUSINTERN"),
            };
            lock (destination.PendingWork) destination.PendingWork.Add(() => Insert("DRAW", row));
            f.SetValue("DOCUMENTTYPE", type);
            f.SetValue("DOCUMENTNUMBER", number);
            f.SetValue("DOCUMENTVERSION", row["DOKVR"]);
            f.SetValue("DOCUMENTPART", row["DOKTL"]);
            ret.SetValue("TYPE", "S");
        }

        void RelationCreate(IRfcFunction f, RfcDestination destination)
        {
            IRfcStructure ret = f.GetStructure("RETURN");
            if (f.GetString("OBJECTTYPE") == "" || f.GetString("OBJECTKEY") == "")
            {
                ret.SetValue("TYPE", "E"); ret.SetValue("MESSAGE", "Object type and key are required");
                return;
            }
            var row = new Dictionary<string, string>
            {
                ["RELTYPE"] = f.GetString("RELATIONTYPE"), ["TYPEID_A"] = f.GetString("OBJECTTYPE"), ["INSTID_A"] = f.GetString("OBJECTKEY"),
                ["TYPEID_B"] = f.GetString("RELATED_OBJECTTYPE"), ["INSTID_B"] = f.GetString("RELATED_OBJECTKEY"),
            };
            lock (destination.PendingWork) destination.PendingWork.Add(() => Insert("SRGBTBREL", row));
            ret.SetValue("TYPE", "S");
        }
    }
}
