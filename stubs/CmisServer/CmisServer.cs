// Stand-in for an Alfresco repository as the Alfresco export reaches it: the login ticket service
// (/alfresco/s/api/login) and CMIS 1.1 AtomPub (/alfresco/api/-default-/public/cmis/versions/1.1/atom):
// service document with the objectbypath and typebyid templates, the types feed, type entries and
// descendants, folder children, object by path, create folder/document (also as a checked-out
// working copy), update properties, content upload in chunks (append=true), check-in and delete.
// Bound to 127.0.0.1; what arrives is kept in memory for a test to read back (Find). One user; wrong
// credentials get 403. Types: cmis:document, cmis:folder, the document type D:ex:invoice
// (ex:number string, ex:amount decimal, ex:date datetime), cmis:secondary and the aspect P:cm:titled
// (cm:title). Start: CmisServer.exe <port> <user> <password>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace CmisServer
{
    public class CmisObject
    {
        public string Id, Name, TypeId, BaseTypeId, ParentId;
        public readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
        public readonly List<string> Aspects = new List<string>();
        public byte[] Content = new byte[0];
        public string MimeType;
        public bool CheckedOut;
    }

    public class CmisServer
    {
        const string Atom = "http://www.w3.org/2005/Atom", App = "http://www.w3.org/2007/app",
            Cmis = "http://docs.oasis-open.org/ns/cmis/core/200908/", CmisRa = "http://docs.oasis-open.org/ns/cmis/restatom/200908/";
        const string Ns = "xmlns:atom=\"" + Atom + "\" xmlns:app=\"" + App + "\" xmlns:cmis=\"" + Cmis + "\" xmlns:cmisra=\"" + CmisRa + "\"";

        // type id -> (parent type, base type, properties: id, property type, updatability)
        static readonly Dictionary<string, (string Parent, string Base, (string Id, string Type, string Updatability)[] Properties)> Types =
            new Dictionary<string, (string, string, (string, string, string)[])>
        {
            ["cmis:document"] = (null, "cmis:document", new[] { ("cmis:name", "string", "readwrite"), ("cmis:description", "string", "readwrite"),
                ("cmis:objectTypeId", "id", "oncreate"), ("cmis:objectId", "id", "readonly"), ("cmis:contentStreamFileName", "string", "readonly") }),
            ["cmis:folder"] = (null, "cmis:folder", new[] { ("cmis:name", "string", "readwrite"), ("cmis:objectTypeId", "id", "oncreate") }),
            ["D:ex:invoice"] = ("cmis:document", "cmis:document", new[] { ("cmis:name", "string", "readwrite"), ("cmis:description", "string", "readwrite"),
                ("cmis:objectTypeId", "id", "oncreate"), ("ex:number", "string", "readwrite"), ("ex:amount", "decimal", "readwrite"), ("ex:date", "datetime", "readwrite") }),
            ["cmis:secondary"] = (null, "cmis:secondary", new (string, string, string)[0]),
            ["P:cm:titled"] = ("cmis:secondary", "cmis:secondary", new[] { ("cm:title", "string", "readwrite") }),
        };

        readonly HttpListener listener = new HttpListener();
        readonly string user, password, ticket = "TICKET_" + Guid.NewGuid().ToString("N");
        readonly Dictionary<string, CmisObject> objects = new Dictionary<string, CmisObject>();
        int nextId;

        public CmisServer(int port, string user, string password)
        {
            this.user = user;
            this.password = password;
            Url = "http://127.0.0.1:" + port + "/alfresco";
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/alfresco/");
            objects["root"] = new CmisObject { Id = "root", Name = "Company Home", TypeId = "cmis:folder", BaseTypeId = "cmis:folder" };
        }

        /// <summary>The address the export's server URL setting takes, e.g. http://127.0.0.1:8092/alfresco</summary>
        public string Url { get; }
        string Base => Url + "/api/-default-/public/cmis/versions/1.1/atom";

        /// <summary>The object at a repository path such as "/Invoices/2024/a.pdf", or null.</summary>
        public CmisObject Find(string path)
        {
            lock (objects) return ByPath(path);
        }

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: CmisServer.exe <port> <user> <password>");
                Environment.Exit(2);
            }
            var server = new CmisServer(int.Parse(args[0]), args[1], args[2]);
            server.Start();
            Console.WriteLine("CMIS server listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(Accept, null);
        }

        public void Stop() { listener.Close(); }

        void Accept(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(Accept, null);
            }
            catch (Exception) { return; }   // stopped
            int status = 200;
            string body = "";
            try
            {
                lock (objects) status = Handle(context.Request, out body);
            }
            catch (Exception ex)
            {
                status = 500;
                body = ex.Message;
            }
            try
            {
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = body.StartsWith("<") ? "application/atom+xml;charset=UTF-8" : "text/plain";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception) { }
        }

        int Handle(HttpListenerRequest request, out string body)
        {
            body = "";
            string path = request.Url.AbsolutePath, id = request.QueryString["id"];
            if (path == "/alfresco/s/api/login")
            {
                if (request.QueryString["u"] != user || request.QueryString["pw"] != password) return 403;
                body = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ticket>" + ticket + "</ticket>";
                return 200;
            }
            if (!SignedIn(request.Headers["Authorization"])) return 403;
            string operation = path.StartsWith("/alfresco/api/-default-/public/cmis/versions/1.1/atom")
                ? path.Substring("/alfresco/api/-default-/public/cmis/versions/1.1/atom".Length).Trim('/') : null;
            byte[] content = Read(request);
            switch (request.HttpMethod + " " + operation)
            {
                case "GET ":
                    body = ServiceDocument();
                    return 200;
                case "GET types":
                    body = Feed("Types", Types.Keys.Where(t => Types[t].Parent == null).Select(TypeEntry));
                    return 200;
                case "GET type":
                    if (id == null || !Types.ContainsKey(id)) return 404;
                    body = Document(TypeEntry(id));
                    return 200;
                case "GET typedescendants":
                    body = Feed("Descendants", Types.Keys.Where(t => Types[t].Parent == id).Select(TypeEntry));
                    return 200;
                case "GET path":
                    var found = ByPath(request.QueryString["path"]);
                    if (found == null) return 404;
                    body = Document(Entry(found));
                    return 200;
                case "GET children":
                    if (!IsFolder(id)) return 404;
                    body = Feed(objects[id].Name, objects.Values.Where(o => o.ParentId == id).OrderBy(o => o.Name).Select(Entry));
                    return 200;
                case "POST children":
                    if (!IsFolder(id)) return 404;
                    var created = Create(id, content, request.QueryString["versioningState"] == "checkedout");
                    if (created == null) return 409;
                    body = Document(Entry(created));
                    return 201;
                case "GET entry":
                case "GET pwc":
                    if (id == null || !objects.ContainsKey(id)) return 404;
                    body = Document(Entry(objects[id]));
                    return 200;
                case "PUT entry":
                    if (id == null || !objects.ContainsKey(id)) return 404;
                    SetProperties(objects[id], Xml(content), false);
                    body = Document(Entry(objects[id]));
                    return 200;
                case "PUT pwc":   // check-in: the body is an (empty) entry
                    if (id == null || !objects.ContainsKey(id) || request.QueryString["checkin"] != "true") return 400;
                    if (request.QueryString["append"] != "true") objects[id].CheckedOut = false;
                    body = Document(Entry(objects[id]));
                    return 200;
                case "PUT content":
                    if (id == null || !objects.ContainsKey(id) || objects[id].BaseTypeId != "cmis:document") return 404;
                    var document = objects[id];
                    document.Content = request.QueryString["append"] == "true" ? document.Content.Concat(content).ToArray() : content;
                    document.MimeType = request.ContentType;
                    return 201;
                case "DELETE entry":
                    if (id == null || !objects.ContainsKey(id) || id == "root") return 404;
                    foreach (var gone in objects.Values.Where(o => o.ParentId == id).Select(o => o.Id).ToList()) objects.Remove(gone);
                    objects.Remove(id);
                    return 204;
            }
            return 404;
        }

        bool SignedIn(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic ")) return false;
            string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6)));
            return credentials == user + ":" + password || credentials == ticket || credentials == ":" + ticket;
        }

        static byte[] Read(HttpListenerRequest request)
        {
            var stream = new MemoryStream();
            request.InputStream.CopyTo(stream);
            return stream.ToArray();
        }

        bool IsFolder(string id) => id != null && objects.ContainsKey(id) && objects[id].BaseTypeId == "cmis:folder";

        CmisObject ByPath(string path)
        {
            CmisObject current = objects["root"];
            foreach (string name in (path ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                current = objects.Values.FirstOrDefault(o => o.ParentId == current.Id && string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase));
                if (current == null) return null;
            }
            return current;
        }

        CmisObject Create(string parentId, byte[] request, bool checkedOut)
        {
            XmlDocument entry = Xml(request);
            var n = Names(entry);
            string title = entry.SelectSingleNode("/atom:entry/atom:title", n)?.InnerText;
            string typeId = entry.SelectSingleNode("//cmis:propertyId[@propertyDefinitionId='cmis:objectTypeId']/cmis:value", n)?.InnerText;
            if (string.IsNullOrEmpty(title) || typeId == null || !Types.ContainsKey(typeId)) return null;
            if (objects.Values.Any(o => o.ParentId == parentId && string.Equals(o.Name, title, StringComparison.OrdinalIgnoreCase))) return null;
            var created = new CmisObject { Id = "obj" + (++nextId), Name = title, TypeId = typeId, BaseTypeId = Types[typeId].Base, ParentId = parentId, CheckedOut = checkedOut };
            objects[created.Id] = created;
            SetProperties(created, entry, true);
            return created;
        }

        static void SetProperties(CmisObject target, XmlDocument entry, bool create)
        {
            var n = Names(entry);
            foreach (XmlElement property in entry.SelectNodes("/atom:entry/cmisra:object/cmis:properties/*[@propertyDefinitionId]", n))
            {
                string id = property.GetAttribute("propertyDefinitionId");
                if (id == "cmis:objectTypeId" && !create) continue;
                target.Properties[id] = property.SelectSingleNode("cmis:value", n)?.InnerText ?? "";
            }
            foreach (XmlElement aspect in entry.SelectNodes("//alf:aspectsToAdd", n))
                if (!target.Aspects.Contains(aspect.InnerText)) target.Aspects.Add(aspect.InnerText);
            foreach (XmlElement property in entry.SelectNodes("//alf:properties/*[@propertyDefinitionId]", n))
                target.Properties[property.GetAttribute("propertyDefinitionId")] = property.SelectSingleNode("cmis:value", n)?.InnerText ?? "";
            string title = entry.SelectSingleNode("/atom:entry/atom:title", n)?.InnerText;
            if (!string.IsNullOrEmpty(title)) target.Name = title;
        }

        static XmlDocument Xml(byte[] bytes)
        {
            var document = new XmlDocument();
            document.LoadXml(Encoding.UTF8.GetString(bytes));
            return document;
        }

        static XmlNamespaceManager Names(XmlDocument document)
        {
            var n = new XmlNamespaceManager(document.NameTable);
            n.AddNamespace("atom", Atom);
            n.AddNamespace("cmis", Cmis);
            n.AddNamespace("cmisra", CmisRa);
            n.AddNamespace("alf", "http://www.alfresco.org");
            return n;
        }

        static string Escape(string value) => System.Security.SecurityElement.Escape(value ?? "");

        static string Document(string entry) => "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + entry.Replace("<atom:entry>", "<atom:entry " + Ns + ">");

        string Feed(string title, IEnumerable<string> entries) =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><atom:feed " + Ns + "><atom:title>" + Escape(title) + "</atom:title>" + string.Concat(entries) + "</atom:feed>";

        string ServiceDocument() =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><app:service " + Ns + "><app:workspace><atom:title>Main Repository</atom:title>" +
            "<cmisra:repositoryInfo><cmis:repositoryId>-default-</cmis:repositoryId><cmis:productName>Alfresco Community (stand-in)</cmis:productName>" +
            "<cmis:productVersion>7.4.0</cmis:productVersion></cmisra:repositoryInfo>" +
            "<app:collection href=\"" + Base + "/children?id=root\"><atom:title>Root Collection</atom:title><cmisra:collectionType>root</cmisra:collectionType></app:collection>" +
            "<app:collection href=\"" + Base + "/types\"><atom:title>Types Collection</atom:title><cmisra:collectionType>types</cmisra:collectionType></app:collection>" +
            "<cmisra:uritemplate><cmisra:template>" + Escape(Base + "/path?path={path}&filter={filter}&includeAllowableActions={includeAllowableActions}" +
            "&includePolicyIds={includePolicyIds}&includeRelationships={includeRelationships}&includeACL={includeACL}&renditionFilter={renditionFilter}") +
            "</cmisra:template><cmisra:type>objectbypath</cmisra:type></cmisra:uritemplate>" +
            "<cmisra:uritemplate><cmisra:template>" + Escape(Base + "/type?id={id}") + "</cmisra:template><cmisra:type>typebyid</cmisra:type></cmisra:uritemplate>" +
            "</app:workspace></app:service>";

        string TypeEntry(string typeId)
        {
            var type = Types[typeId];
            bool document = type.Base == "cmis:document";
            var definitions = type.Properties.Select(p =>
                "<cmis:property" + char.ToUpper(p.Type[0]) + p.Type.Substring(1) + "Definition><cmis:id>" + p.Id + "</cmis:id><cmis:displayName>" + p.Id +
                "</cmis:displayName><cmis:propertyType>" + p.Type + "</cmis:propertyType><cmis:updatability>" + p.Updatability +
                "</cmis:updatability></cmis:property" + char.ToUpper(p.Type[0]) + p.Type.Substring(1) + "Definition>");
            return "<atom:entry><atom:title>" + Escape(typeId) + "</atom:title><atom:id>" + Escape(typeId) + "</atom:id>" +
                "<atom:link rel=\"self\" href=\"" + Escape(Base + "/type?id=" + Uri.EscapeDataString(typeId)) + "\"/>" +
                "<atom:link rel=\"down\" type=\"application/cmistree+xml\" href=\"" + Escape(Base + "/typedescendants?id=" + Uri.EscapeDataString(typeId)) + "\"/>" +
                "<cmisra:type><cmis:id>" + Escape(typeId) + "</cmis:id><cmis:baseId>" + type.Base + "</cmis:baseId>" +
                "<cmis:creatable>" + (type.Base != "cmis:secondary" ? "true" : "false") + "</cmis:creatable>" +
                "<cmis:contentStreamAllowed>" + (document ? "allowed" : "notallowed") + "</cmis:contentStreamAllowed>" +
                string.Concat(definitions) + "</cmisra:type></atom:entry>";
        }

        string Entry(CmisObject o)
        {
            string links = o.BaseTypeId == "cmis:folder"
                ? "<atom:link rel=\"down\" type=\"application/atom+xml;type=feed\" href=\"" + Escape(Base + "/children?id=" + o.Id) + "\"/>"
                : "<atom:link rel=\"edit-media\" href=\"" + Escape(Base + "/content?id=" + o.Id) + "\"/>" +
                  (o.CheckedOut ? "<atom:link rel=\"working-copy\" href=\"" + Escape(Base + "/pwc?id=" + o.Id) + "\"/>" : "");
            return "<atom:entry><atom:title>" + Escape(o.Name) + "</atom:title><atom:id>" + o.Id + "</atom:id>" +
                "<atom:link rel=\"self\" href=\"" + Escape(Base + "/entry?id=" + o.Id) + "\"/>" +
                "<atom:link rel=\"edit\" href=\"" + Escape(Base + "/entry?id=" + o.Id) + "\"/>" + links +
                "<cmisra:object><cmis:properties>" +
                "<cmis:propertyId propertyDefinitionId=\"cmis:baseTypeId\"><cmis:value>" + o.BaseTypeId + "</cmis:value></cmis:propertyId>" +
                "<cmis:propertyId propertyDefinitionId=\"cmis:objectTypeId\"><cmis:value>" + Escape(o.TypeId) + "</cmis:value></cmis:propertyId>" +
                "<cmis:propertyId propertyDefinitionId=\"cmis:objectId\"><cmis:value>" + o.Id + "</cmis:value></cmis:propertyId>" +
                "<cmis:propertyString propertyDefinitionId=\"cmis:name\"><cmis:value>" + Escape(o.Name) + "</cmis:value></cmis:propertyString>" +
                "</cmis:properties></cmisra:object></atom:entry>";
        }
    }
}
