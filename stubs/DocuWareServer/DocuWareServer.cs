// Stand-in for a DocuWare Platform server (the calls the DocuWare client stand-in in
// stubs/DocuWare.Platform.ServerClient makes), bound to 127.0.0.1 under /DocuWare/Platform: logon
// with user name, password and organization (it sets the .DWPLATFORMAUTH cookie every other call
// needs, else 401), the organization, its file cabinets (the cabinet "Invoices" c1 with the fields
// INVOICE_NO "Invoice number" (text), AMOUNT "Amount" (decimal), INVOICE_DATE "Invoice date" (date);
// the basket "Inbox" b1), and document upload (the index fields as JSON and the files as multipart
// form data). Unknown cabinets give 404, unknown fields 400. Uploaded documents are kept in memory
// (Documents). Start: DocuWareServer.exe <port> <user> <password> <organization>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using HttpMultipartParser;
using HttpReceiver;
using Newtonsoft.Json.Linq;

namespace DocuWareServer
{
    public class DocuWareDocument
    {
        public int Id;
        public string CabinetId, FileName;
        public JArray Fields;
        public byte[] Content;
    }

    public class DocuWareServer
    {
        const string Root = "/DocuWare/Platform/";
        readonly LoopbackHttpServer server;
        readonly string userName, password, organization;
        readonly HashSet<string> sessions = new HashSet<string>();
        readonly List<DocuWareDocument> documents = new List<DocuWareDocument>();
        static readonly JArray Cabinets = JArray.Parse(@"[
            {Id:'c1',Name:'Invoices',IsBasket:false,Fields:[
                {DBFieldName:'INVOICE_NO',DisplayName:'Invoice number',DWFieldType:0},
                {DBFieldName:'AMOUNT',DisplayName:'Amount',DWFieldType:2},
                {DBFieldName:'INVOICE_DATE',DisplayName:'Invoice date',DWFieldType:4}]},
            {Id:'b1',Name:'Inbox',IsBasket:true,AssignedCabinetId:'c1',Fields:[]}]");

        public DocuWareServer(int port, string userName, string password, string organization)
        {
            this.userName = userName;
            this.password = password;
            this.organization = organization;
            server = new LoopbackHttpServer(port, Serve);
        }

        /// <summary>The platform address the export's server URL setting takes, e.g. http://127.0.0.1:8095/DocuWare/Platform</summary>
        public string Url => server.Url.TrimEnd('/') + Root.TrimEnd('/');

        public DocuWareDocument[] Documents { get { lock (documents) return documents.ToArray(); } }

        public static void Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: DocuWareServer.exe <port> <user> <password> <organization>");
                Environment.Exit(2);
            }
            var docuWare = new DocuWareServer(int.Parse(args[0]), args[1], args[2], args[3]);
            docuWare.Start();
            Console.WriteLine("DocuWare server listening on " + docuWare.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start() { server.Start(); }

        public void Stop() { server.Stop(); }

        static Reply Json(int status, JToken json) => new Reply(status, "application/json", json.ToString());

        Reply Serve(ReceivedRequest request)
        {
            lock (documents) return Handle(request);
        }

        Reply Handle(ReceivedRequest request)
        {
            if (!request.Path.StartsWith(Root)) return Json(404, new JObject { ["Message"] = "Not found." });
            string path = request.Path.Substring(Root.Length).TrimEnd('/');
            if (request.Method == "POST" && path == "Account/Logon")
            {
                var form = HttpUtility.ParseQueryString(request.BodyText);
                if (form["UserName"] != userName || form["Password"] != password || form["Organization"] != organization)
                    return Json(401, new JObject { ["Message"] = "Logon failed." });
                string session = Guid.NewGuid().ToString("N");
                sessions.Add(session);
                var reply = Json(200, new JObject());
                reply.Headers["Set-Cookie"] = ".DWPLATFORMAUTH=" + session + "; path=/";
                return reply;
            }
            string cookie = (request.Headers["Cookie"] ?? "").Split(';').Select(c => c.Trim()).FirstOrDefault(c => c.StartsWith(".DWPLATFORMAUTH=")) ?? "";
            if (!sessions.Contains(cookie.Substring(cookie.IndexOf('=') + 1))) return Json(401, new JObject { ["Message"] = "Not logged on." });

            string[] segments = path.Split('/');
            if (request.Method == "POST" && path == "Account/Logoff")
            {
                sessions.Remove(cookie.Substring(cookie.IndexOf('=') + 1));
                return Json(200, new JObject());
            }
            if (request.Method == "GET" && path == "Organizations")
                return Json(200, new JArray(new JObject { ["Id"] = "o1", ["Name"] = organization }));
            if (request.Method == "GET" && path == "FileCabinets")
                return Json(200, new JObject { ["FileCabinet"] = Cabinets });
            JObject cabinet = segments.Length >= 2 && segments[0] == "FileCabinets" ? (JObject)Cabinets.FirstOrDefault(c => (string)c["Id"] == Uri.UnescapeDataString(segments[1])) : null;
            if (cabinet == null) return Json(404, new JObject { ["Message"] = "Unknown file cabinet." });
            if (request.Method == "GET" && segments.Length == 2)
                return Json(200, cabinet);
            if (request.Method == "POST" && segments.Length == 3 && segments[2] == "Documents")
            {
                var parts = new MultipartFormDataParser(new MemoryStream(request.Body)).Files;
                var json = parts.FirstOrDefault(p => p.Name == "document");
                var file = parts.FirstOrDefault(p => p.Name == "file[]");
                if (json == null || file == null) return Json(400, new JObject { ["Message"] = "Document and file are required." });
                var fields = (JArray)JObject.Parse(new StreamReader(json.Data).ReadToEnd())["Fields"] ?? new JArray();
                JObject target = (JObject)(cabinet["AssignedCabinetId"] != null ? Cabinets.First(c => (string)c["Id"] == (string)cabinet["AssignedCabinetId"]) : cabinet);
                foreach (JToken field in fields)
                    if (target["Fields"].All(f => (string)f["DBFieldName"] != (string)field["FieldName"]))
                        return Json(400, new JObject { ["Message"] = "Unknown field " + field["FieldName"] + "." });
                var document = new DocuWareDocument { Id = documents.Count + 1, CabinetId = (string)cabinet["Id"], Fields = fields, FileName = file.FileName, Content = ((MemoryStream)file.Data).ToArray() };
                documents.Add(document);
                return Json(200, new JObject { ["Id"] = document.Id, ["Fields"] = fields });
            }
            return Json(404, new JObject { ["Message"] = "Not found." });
        }
    }
}
