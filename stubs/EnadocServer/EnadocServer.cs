// Stand-in for Enadoc (its v3 REST API as the Enadoc export and its sign-in reach it), bound to
// 127.0.0.1: the sign-in address (/api/v3/authorization/url), a login page that signs the one user
// in at once and sends the browser back to the redirect address with an authcode, the token
// endpoint (authorization_code and refresh_token grants for the configured client), the user, its
// date format, tag profiles, library indexes with their reference values, and simple document
// upload (metadata JSON and the file as multipart form data). Calls without a valid bearer token get
// 401; unknown profiles, fields or references get 400. Uploaded documents are kept in memory
// (Documents). The library "Finance" (5) has the tag profile "Invoices" (7) and the indexes 21
// "Invoice number" (text), 22 "Supplier" (reference: 301 ACME, 302 Globex), 23 "Invoice date"
// (date, dd/MM/yyyy) and 24 "Scan" (type 4, which the export leaves out).
// Start: EnadocServer.exe <port> <client id> <client secret>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using HttpMultipartParser;
using HttpReceiver;
using Newtonsoft.Json.Linq;

namespace EnadocServer
{
    public class EnadocDocument
    {
        public string Name, FileName, ContentType;
        public int TagProfileId;
        public JArray Indexes;
        public byte[] Content;
    }

    public class EnadocServer
    {
        readonly LoopbackHttpServer server;
        readonly string clientId, clientSecret;
        readonly HashSet<string> codes = new HashSet<string>(), accessTokens = new HashSet<string>(), refreshTokens = new HashSet<string>();
        readonly List<EnadocDocument> documents = new List<EnadocDocument>();
        static readonly JArray Indexes = JArray.Parse("[{id:21,name:'Invoice number',type:1},{id:22,name:'Supplier',type:2},{id:23,name:'Invoice date',type:3},{id:24,name:'Scan',type:4}]");
        static readonly JArray References = JArray.Parse("[{id:301,value:'ACME'},{id:302,value:'Globex'}]");

        public EnadocServer(int port, string clientId, string clientSecret)
        {
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            server = new LoopbackHttpServer(port, Serve);
        }

        /// <summary>The address the export's Enadoc URL setting takes, e.g. http://127.0.0.1:8094</summary>
        public string Url => server.Url.TrimEnd('/');

        public EnadocDocument[] Documents { get { lock (documents) return documents.ToArray(); } }

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: EnadocServer.exe <port> <client id> <client secret>");
                Environment.Exit(2);
            }
            var enadoc = new EnadocServer(int.Parse(args[0]), args[1], args[2]);
            enadoc.Start();
            Console.WriteLine("Enadoc server listening on " + enadoc.Url);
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
            string path = request.Path.TrimEnd('/');
            if (request.Method == "POST" && path == "/api/v3/authorization/url")
            {
                var form = HttpUtility.ParseQueryString(request.BodyText);
                string redirect = Uri.UnescapeDataString(form["RedirectUri"] ?? "");
                return Json(200, new JObject { ["url"] = Url + "/api/v3/authorization/login?client_id=" + form["ClientId"] + "&redirect_uri=" + Uri.EscapeDataString(redirect) });
            }
            if (path == "/api/v3/authorization/login")
            {
                if (Uri.UnescapeDataString(request.QueryString["client_id"] ?? "") != clientId) return Json(400, new JObject { ["message"] = "Unknown client." });
                string code = Guid.NewGuid().ToString("N");
                codes.Add(code);
                string target = request.QueryString["redirect_uri"];
                return new Reply(200, "text/html", "<html><head><meta http-equiv=\"refresh\" content=\"0;url=" + HttpUtility.HtmlAttributeEncode(target + (target.Contains("?") ? "&" : "?") + "authcode=" + code) + "\"></head></html>");
            }
            if (request.Method == "POST" && path == "/api/v3/token")
            {
                var form = HttpUtility.ParseQueryString(request.BodyText);
                if (form["client_id"] != clientId || form["client_secret"] != clientSecret) return Json(400, new JObject { ["error"] = "invalid_client" });
                bool granted = form["grant_type"] == "authorization_code" ? codes.Remove(form["code"] ?? "")
                             : form["grant_type"] == "refresh_token" && refreshTokens.Remove(form["refresh_token"] ?? "");
                if (!granted) return Json(400, new JObject { ["error"] = "invalid_grant" });
                string access = Guid.NewGuid().ToString("N"), refresh = Guid.NewGuid().ToString("N");
                accessTokens.Add(access);
                refreshTokens.Add(refresh);
                return Json(200, new JObject { ["access_token"] = access, ["refresh_token"] = refresh, ["expires_in"] = 3600, ["token_type"] = "bearer" });
            }

            string authorization = request.Headers["Authorization"] ?? "";
            if (!authorization.StartsWith("Bearer ") || !accessTokens.Contains(authorization.Substring(7))) return Json(401, new JObject { ["message"] = "Authorization has been denied for this request." });
            switch (request.Method + " " + path)
            {
                case "GET /api/v3/me":
                    return Json(200, new JObject { ["id"] = 42, ["userName"] = "scanner@example.test" });
                case "GET /api/v3/users/42/settings":
                    return Json(200, new JObject { ["dateFormat"] = "dd/MM/yyyy" });
                case "GET /api/v3/tagprofiles":
                    return Json(200, JArray.Parse("[{id:7,name:'Invoices',libraryId:5,libraryName:'Finance'}]"));
                case "GET /api/v3/libraries/5/indexes":
                    return Json(200, Indexes);
                case "GET /api/v3/indexes/22/references":
                    return Json(200, References);
                case "POST /api/v3/documents":
                {
                    if (request.QueryString["type"] != "simple") return Json(400, new JObject { ["message"] = "Unknown upload type." });
                    var parts = new MultipartFormDataParser(new MemoryStream(request.Body)).Files;
                    var metadata = parts.FirstOrDefault(p => p.Name == "metadata");
                    var file = parts.FirstOrDefault(p => p.Name == "file");
                    if (metadata == null || file == null) return Json(400, new JObject { ["message"] = "Metadata and file are required." });
                    var data = JObject.Parse(Encoding.UTF8.GetString(((MemoryStream)metadata.Data).ToArray()));
                    if ((int?)data["tagProfileId"] != 7) return Json(400, new JObject { ["message"] = "Unknown tag profile." });
                    var indexes = (JArray)data["indexes"] ?? new JArray();
                    foreach (JToken index in indexes)
                    {
                        var field = Indexes.FirstOrDefault(i => (int)i["id"] == (int?)index["id"]);
                        if (field == null || (int)field["type"] == 4) return Json(400, new JObject { ["message"] = "Unknown index " + index["id"] + "." });
                        if ((int)field["type"] == 2 && References.All(r => (int)r["id"] != (int?)index["referenceId"])) return Json(400, new JObject { ["message"] = "Unknown reference " + index["referenceId"] + "." });
                        if ((int)field["type"] == 3 && !DateTime.TryParseExact((string)index["value"], "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out _)) return Json(400, new JObject { ["message"] = "Invalid date " + index["value"] + "." });
                    }
                    documents.Add(new EnadocDocument
                    {
                        Name = (string)data["documentName"], TagProfileId = 7, Indexes = indexes,
                        FileName = file.FileName, ContentType = file.ContentType, Content = ((MemoryStream)file.Data).ToArray()
                    });
                    return Json(200, new JObject { ["url"] = Url + "/documents/" + documents.Count });
                }
            }
            return Json(404, new JObject { ["message"] = "Not found." });
        }
    }
}
