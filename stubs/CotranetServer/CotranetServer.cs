// Stand-in for a Cotranet document base (its REST API as the Cotranet export reaches it), bound to
// 127.0.0.1: product info, token sign-in (one user; a wrong password answers status "FAILED"),
// topic (folder) names, contents and creation, item lookup by path, document profiles with their
// fields, and document creation/editing with the file sent as multipart form data. Requests without
// the current token get 401. What arrives is kept in memory for a test to read back (Find).
// A new document is named by its identifier field (11), else by its file. The base holds the root topic "Racine", the folder profile "FP1" ("Dossier") and the document
// profile "DP1" ("Facture": fields 11 "Numero" text, 12 "Date" date, 13 "Montant" numeric (decimal)).
// Start: CotranetServer.exe <port> <user> <password>
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using HttpMultipartParser;
using HttpReceiver;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CotranetServer
{
    public class CotranetItem
    {
        public string Id, Name, ItemClass, ParentId, ProfileId;   // ItemClass: TOPIC (folder) or ASSET (document)
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public JToken Fields = new JArray();
    }

    public class CotranetServer
    {
        readonly LoopbackHttpServer server;
        readonly string user, password;
        readonly Dictionary<string, CotranetItem> items = new Dictionary<string, CotranetItem>();
        string token;
        int nextId = 100;

        public CotranetServer(int port, string user, string password)
        {
            this.user = user;
            this.password = password;
            server = new LoopbackHttpServer(port, Serve);
            Url = server.Url.TrimEnd('/');
            items["ROOT"] = new CotranetItem { Id = "ROOT", Name = "Racine", ItemClass = "TOPIC" };
        }

        /// <summary>The address the export's URL setting takes, e.g. http://127.0.0.1:8093</summary>
        public string Url { get; }

        /// <summary>The item at a path such as "/Racine/Factures/2024/a.pdf" (a file of a document is found by its name), or null.</summary>
        public CotranetItem Find(string path)
        {
            lock (items) return ByPath(path);
        }

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: CotranetServer.exe <port> <user> <password>");
                Environment.Exit(2);
            }
            var server = new CotranetServer(int.Parse(args[0]), args[1], args[2]);
            server.Start();
            Console.WriteLine("Cotranet server listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start() { server.Start(); }

        public void Stop() { server.Stop(); }

        Reply Serve(ReceivedRequest request)
        {
            int status;
            JToken reply;
            try
            {
                lock (items) status = Handle(request.Path, request.QueryString, request.Body, out reply);
            }
            catch (Exception ex)
            {
                status = 500;
                reply = new JObject { ["message"] = ex.Message };
            }
            return new Reply(status, "application/json;charset=UTF-8", reply.ToString());
        }

        static JObject Error(string message) => new JObject { ["message"] = message };

        int Handle(string path, NameValueCollection query, byte[] body, out JToken reply)
        {
            reply = new JObject();
            if (path == "/rest/ged/product/info")
            {
                reply = new JObject { ["version"] = "5.2.0", ["apiVersion"] = "1.0.2" };
                return 200;
            }
            if (path == "/rest/authentication/authenticationToken")
            {
                var login = JObject.Parse(Encoding.UTF8.GetString(body));
                if ((string)login["login"] != user || (string)login["password"] != password)
                {
                    reply = new JObject { ["status"] = "FAILED" };
                    return 200;
                }
                token = Guid.NewGuid().ToString("N");
                reply = new JObject { ["status"] = "SUCCESS", ["token"] = token, ["expirationDate"] = DateTime.UtcNow.AddHours(1).ToString("yyyy-MM-ddTHH:mm:ss") + "Z" };
                return 200;
            }
            if (token == null || query["access_token"] != token)
            {
                reply = Error("Invalid access token.");
                return 401;
            }
            JObject json = body.Length > 0 && body[0] == '{' ? JObject.Parse(Encoding.UTF8.GetString(body)) : null;
            if (path.StartsWith("/rest/ged/docbase/topicName/"))
            {
                string id = path.Substring("/rest/ged/docbase/topicName/".Length);
                if (!items.ContainsKey(id)) { reply = Error("Unknown topic."); return 404; }
                reply = new JObject { ["name"] = items[id].Name };
                return 200;
            }
            switch (path)
            {
                case "/rest/ged/docbase/topicProfile/creationRestrictions":
                    reply = new JArray(new JObject { ["id"] = "FP1", ["name"] = "Dossier" });
                    return 200;
                case "/rest/ged/docbase/documentProfile/creationRestrictions":
                    reply = new JArray(new JObject { ["id"] = "DP1", ["name"] = "Facture" });
                    return 200;
                case "/rest/ged/docbase/documentProfile":
                    if ((string)json?["id"] != "DP1") { reply = Error("Unknown document profile."); return 404; }
                    reply = new JObject { ["id"] = "DP1", ["name"] = "Facture", ["identifierFieldId"] = "11", ["useType"] = "document" };
                    return 200;
                case "/rest/ged/docbase/documentProfileFields":
                    reply = new JArray(
                        new JObject { ["id"] = "11", ["name"] = "Numero", ["type"] = "text", ["mandatory"] = true },
                        new JObject { ["id"] = "12", ["name"] = "Date", ["type"] = "date", ["mandatory"] = false },
                        new JObject { ["id"] = "13", ["name"] = "Montant", ["type"] = "numeric (decimal)", ["mandatory"] = false });
                    return 200;
                case "/rest/ged/docbase/topicContent":
                {
                    string id = (string)json?["id"];
                    string itemClass = json?["filter"]?.FirstOrDefault()?.ToString() ?? "TOPIC";
                    reply = new JArray(items.Values.Where(i => i.ParentId == id && i.ItemClass == itemClass).OrderBy(i => i.Name).Select(Item));
                    return 200;
                }
                case "/rest/ged/docbase/itemIdFromPath":
                {
                    var found = ByPath((string)json?["path"]);
                    if (found == null) { reply = Error("Input path is not valid or cannot be read."); return 400; }
                    reply = Item(found);
                    return 200;
                }
                case "/rest/ged/docbase/createTopic":
                {
                    string parent = query["location"], name = query["topicName"];
                    if (parent == null || !items.ContainsKey(parent) || items[parent].ItemClass != "TOPIC" || string.IsNullOrEmpty(name)) { reply = Error("Invalid location."); return 400; }
                    if (items.Values.Any(i => i.ParentId == parent && string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase))) { reply = Error("An item with this name already exists."); return 409; }
                    var topic = Add(new CotranetItem { Name = name, ItemClass = "TOPIC", ParentId = parent, ProfileId = query["topicProfile"] });
                    reply = new JObject { ["id"] = topic.Id };
                    return 200;
                }
                case "/rest/ged/docbase/getDocument":
                {
                    string id = (string)json?["id"];
                    if (id == null || !items.ContainsKey(id) || items[id].ItemClass != "ASSET") { reply = Error("Unknown document."); return 404; }
                    reply = new JObject { ["id"] = id, ["files"] = new JArray(items[id].Files.Keys.Select(f => new JObject { ["fileName"] = f })) };
                    return 200;
                }
                case "/rest/ged/docbase/createDocument":
                case "/rest/ged/docbase/editDocument":
                {
                    var parts = new MultipartFormDataParser(new MemoryStream(body)).Files;
                    string Part(string name) { var p = parts.FirstOrDefault(f => f.Name == name); return p == null ? null : Encoding.UTF8.GetString(((MemoryStream)p.Data).ToArray()); }
                    var file = parts.FirstOrDefault(f => f.Name == "file");
                    if (file == null || string.IsNullOrEmpty(file.FileName)) { reply = Error("No file."); return 400; }
                    CotranetItem document;
                    if (path.EndsWith("createDocument"))
                    {
                        string topic = Part("topicId");
                        if (topic == null || !items.ContainsKey(topic) || items[topic].ItemClass != "TOPIC") { reply = Error("Invalid topic."); return 400; }
                        if (Part("documentProfileId") != "DP1") { reply = Error("Unknown document profile."); return 400; }
                        // A document is named by its identifier field (11), else by its file.
                        var fields = JToken.Parse(Part("fields") ?? "[]");
                        string name = (string)fields.FirstOrDefault(f => (string)f["id"] == "11")?["value"];
                        document = Add(new CotranetItem { Name = string.IsNullOrEmpty(name) ? file.FileName : name, ItemClass = "ASSET", ParentId = topic, ProfileId = "DP1" });
                    }
                    else
                    {
                        string id = Part("documentId");
                        if (id == null || !items.ContainsKey(id) || items[id].ItemClass != "ASSET") { reply = Error("Unknown document."); return 404; }
                        document = items[id];
                    }
                    document.Files[file.FileName] = ((MemoryStream)file.Data).ToArray();
                    document.Fields = JToken.Parse(Part("fields") ?? "[]");
                    reply = new JObject { ["id"] = document.Id };
                    return 200;
                }
            }
            reply = Error("Unknown service.");
            return 404;
        }

        CotranetItem Add(CotranetItem item)
        {
            item.Id = (++nextId).ToString();
            items[item.Id] = item;
            return item;
        }

        static JObject Item(CotranetItem item) => new JObject { ["id"] = item.Id, ["name"] = item.Name, ["itemClass"] = item.ItemClass };

        CotranetItem ByPath(string path)
        {
            string[] names = (path ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (names.Length == 0 || !string.Equals(names[0], items["ROOT"].Name, StringComparison.OrdinalIgnoreCase)) return null;
            CotranetItem current = items["ROOT"];
            foreach (string name in names.Skip(1))
            {
                var child = items.Values.FirstOrDefault(i => i.ParentId == current.Id && string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
                if (child == null && current.ItemClass == "ASSET" && current.Files.ContainsKey(name)) return current;
                if (child == null) return null;
                current = child;
            }
            return current;
        }
    }
}
