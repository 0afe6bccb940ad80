// Stand-in for Box as the Box export and its sign-in reach it. The code calls Box's fixed https
// addresses, so this server is the HTTPS proxy they go through (the system proxy setting,
// WebRequest.DefaultWebProxy, pointed at it): each CONNECT is served here over TLS with a
// certificate made at start for account.box.com, www.box.com, api.box.com and upload.box.com
// (Certificate; a client trusts it by its thumbprint). It answers the sign-in page (a code for the
// redirect address at once), the token endpoint (authorization_code and refresh_token grants for
// the configured client), the user, folders (get, list items, create: 409 on a name in use), file
// upload and new version (multipart "file" and "metadata"; the reply carries the SHA-1),
// description and shared link (PUT files/id), the metadata template "invoice" (fields invoiceNumber
// string, supplier enum ACME/Globex, amount float) and its values on a file (POST, JSON-patch PUT).
// Calls without a valid bearer token get 401. Folders and files are kept in memory (Files).
// Start: BoxServer.exe <port> <client id> <client secret>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web;
using HttpMultipartParser;
using HttpReceiver;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace BoxServer
{
    public class BoxItem
    {
        public string Id, Type, Name, ParentId, Description, SharedLinkAccess;
        public byte[] Content;
        public int Versions;
        public JObject Metadata;
    }

    public class BoxServer
    {
        static readonly string[] Hosts = { "account.box.com", "www.box.com", "api.box.com", "upload.box.com" };
        static readonly JObject Template = JObject.Parse("{templateKey:'invoice',displayName:'Invoice',hidden:false,fields:[" +
            "{key:'invoiceNumber',displayName:'Invoice number',type:'string',hidden:false}," +
            "{key:'supplier',displayName:'Supplier',type:'enum',hidden:false,options:[{key:'ACME'},{key:'Globex'}]}," +
            "{key:'amount',displayName:'Amount',type:'float',hidden:false}]}");
        readonly LoopbackHttpServer server;
        readonly string clientId, clientSecret;
        readonly HashSet<string> codes = new HashSet<string>(), accessTokens = new HashSet<string>(), refreshTokens = new HashSet<string>();
        readonly List<BoxItem> items = new List<BoxItem> { new BoxItem { Id = "0", Type = "folder", Name = "All Files" } };

        public BoxServer(int port, string clientId, string clientSecret)
        {
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            server = new LoopbackHttpServer(port, Serve) { TunnelCertificate = NewCertificate() };
        }

        /// <summary>The proxy address, e.g. http://127.0.0.1:8096/</summary>
        public string Url => server.Url;

        public X509Certificate2 Certificate => server.TunnelCertificate;

        public BoxItem[] Files { get { lock (items) return items.Where(i => i.Type == "file").ToArray(); } }

        /// <summary>The folder path of an item, e.g. "All Files/Invoices".</summary>
        public string PathOf(BoxItem item)
        {
            lock (items)
            {
                var names = new List<string>();
                for (BoxItem folder = items.FirstOrDefault(i => i.Id == item.ParentId); folder != null; folder = items.FirstOrDefault(i => i.Id == folder.ParentId))
                    names.Insert(0, folder.Name);
                return string.Join("/", names);
            }
        }

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: BoxServer.exe <port> <client id> <client secret>");
                Environment.Exit(2);
            }
            var box = new BoxServer(int.Parse(args[0]), args[1], args[2]);
            box.Start();
            Console.WriteLine("Box proxy listening on " + box.Url + ", certificate " + box.Certificate.Thumbprint);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start() { server.Start(); }

        public void Stop() { server.Stop(); }

        /// <summary>A self-signed certificate for the Box host names, with its private key.</summary>
        static X509Certificate2 NewCertificate()
        {
            var random = new SecureRandom();
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(random, 2048));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
            var builder = new X509V3CertificateGenerator();
            builder.SetSerialNumber(BigInteger.ProbablePrime(120, random));
            builder.SetIssuerDN(new X509Name("CN=api.box.com"));
            builder.SetSubjectDN(new X509Name("CN=api.box.com"));
            builder.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            builder.SetNotAfter(DateTime.UtcNow.AddDays(30));
            builder.SetPublicKey(keys.Public);
            builder.AddExtension(X509Extensions.SubjectAlternativeName, false, new GeneralNames(Hosts.Select(h => new GeneralName(GeneralName.DnsName, h)).ToArray()));
            Org.BouncyCastle.X509.X509Certificate certificate = builder.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private, random));
            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("box", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(certificate) });
            using (var pfx = new MemoryStream())
            {
                store.Save(pfx, "box".ToCharArray(), random);
                return new X509Certificate2(pfx.ToArray(), "box", X509KeyStorageFlags.Exportable);
            }
        }

        static Reply Json(int status, JToken json) => new Reply(status, "application/json", json.ToString());

        static JObject Entry(BoxItem item) => new JObject { ["type"] = item.Type, ["id"] = item.Id, ["name"] = item.Name };

        Reply Serve(ReceivedRequest request)
        {
            lock (items) return Handle(request);
        }

        Reply Handle(ReceivedRequest request)
        {
            string host = (request.Headers["Host"] ?? "").Split(':')[0];
            string path = request.Path.TrimEnd('/');
            if (host == "account.box.com" && path == "/api/oauth2/authorize")
            {
                if (request.QueryString["client_id"] != clientId) return Json(400, new JObject { ["error"] = "invalid_client" });
                string code = Guid.NewGuid().ToString("N");
                codes.Add(code);
                var redirect = new Reply(302, "text/html", "");
                redirect.Headers["Location"] = request.QueryString["redirect_uri"] + "?code=" + code + "&state=" + Uri.EscapeDataString(request.QueryString["state"] ?? "");
                return redirect;
            }
            if (host == "www.box.com" && request.Method == "POST" && path == "/api/oauth2/token")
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
            if (!authorization.StartsWith("Bearer ") || !accessTokens.Contains(authorization.Substring(7))) return Json(401, new JObject { ["code"] = "unauthorized" });

            string[] segments = path.Split('/');
            if (host == "upload.box.com" && request.Method == "POST" && path.StartsWith("/api/2.0/files/") && path.EndsWith("/content"))
            {
                var parts = new MultipartFormDataParser(new MemoryStream(request.Body)).Files;
                var file = parts.FirstOrDefault(p => p.Name == "file");
                var metadata = parts.FirstOrDefault(p => p.Name == "metadata" || p.Name == "attributes");
                if (file == null || metadata == null) return Json(400, new JObject { ["code"] = "bad_request" });
                var attributes = JObject.Parse(new StreamReader(metadata.Data).ReadToEnd());
                byte[] content = ((MemoryStream)file.Data).ToArray();
                BoxItem item;
                if (segments.Length == 6)   // /api/2.0/files/<id>/content: a new version
                {
                    item = items.FirstOrDefault(i => i.Id == segments[4] && i.Type == "file");
                    if (item == null) return Json(404, new JObject { ["code"] = "not_found" });
                }
                else
                {
                    string parentId = (string)attributes["parent"]?["id"], name = (string)attributes["name"];
                    if (items.All(i => i.Id != parentId || i.Type != "folder")) return Json(404, new JObject { ["code"] = "not_found" });
                    if (items.Any(i => i.ParentId == parentId && string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase))) return Json(409, new JObject { ["code"] = "item_name_in_use" });
                    item = new BoxItem { Id = (items.Count + 100).ToString(), Type = "file", Name = name, ParentId = parentId };
                    items.Add(item);
                }
                item.Content = content;
                item.Versions++;
                string sha1;
                using (var hash = SHA1.Create()) sha1 = string.Concat(hash.ComputeHash(content).Select(b => b.ToString("x2")));
                return Json(201, new JObject { ["total_count"] = 1, ["entries"] = new JArray(new JObject { ["type"] = "file", ["id"] = item.Id, ["name"] = item.Name, ["sha1"] = sha1 }) });
            }
            if (host != "api.box.com" || segments.Length < 3 || segments[1] != "2.0") return Json(404, new JObject { ["code"] = "not_found" });
            string resource = string.Join("/", segments.Skip(2));
            if (request.Method == "GET" && resource == "users/me")
                return Json(200, new JObject { ["type"] = "user", ["id"] = "7", ["login"] = "scanner@example.test" });
            if (request.Method == "GET" && resource == "metadata_templates/enterprise")
                return Json(200, new JObject { ["entries"] = new JArray(Template) });
            if (request.Method == "GET" && resource == "metadata_templates/enterprise/invoice/schema")
                return Json(200, Template);
            if (request.Method == "POST" && resource == "folders")
            {
                var body = JObject.Parse(request.BodyText);
                string parentId = (string)body["parent"]?["id"], name = (string)body["name"];
                if (items.All(i => i.Id != parentId || i.Type != "folder")) return Json(404, new JObject { ["code"] = "not_found" });
                if (items.Any(i => i.ParentId == parentId && string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase))) return Json(409, new JObject { ["code"] = "item_name_in_use" });
                var folder = new BoxItem { Id = (items.Count + 100).ToString(), Type = "folder", Name = name, ParentId = parentId };
                items.Add(folder);
                return Json(201, Entry(folder));
            }
            BoxItem target = segments.Length >= 4 ? items.FirstOrDefault(i => i.Id == segments[3] && i.Type + "s" == segments[2]) : null;
            if (target == null) return Json(404, new JObject { ["code"] = "not_found" });
            if (request.Method == "GET" && segments.Length == 4)
                return Json(200, Entry(target));
            if (request.Method == "GET" && segments.Length == 5 && segments[4] == "items")
            {
                int offset = int.Parse(request.QueryString["offset"] ?? "0"), limit = int.Parse(request.QueryString["limit"] ?? "100");
                var children = items.Where(i => i.ParentId == target.Id).ToList();
                return Json(200, new JObject { ["total_count"] = children.Count, ["offset"] = offset, ["limit"] = limit, ["entries"] = new JArray(children.Skip(offset).Take(limit).Select(Entry)) });
            }
            if (request.Method == "PUT" && segments.Length == 4 && target.Type == "file")
            {
                var body = JObject.Parse(request.BodyText);
                if (body["description"] != null) target.Description = (string)body["description"];
                var reply = Entry(target);
                reply["description"] = target.Description ?? "";
                if (body["shared_link"] is JObject link)
                {
                    target.SharedLinkAccess = (string)link["access"];
                    reply["shared_link"] = new JObject { ["url"] = "https://app.box.com/s/" + target.Id, ["access"] = target.SharedLinkAccess };
                }
                return Json(200, reply);
            }
            if (segments.Length == 7 && segments[4] == "metadata" && segments[5] == "enterprise" && segments[6] == "invoice" && target.Type == "file")
            {
                if (request.Method == "GET")
                    return target.Metadata == null ? Json(404, new JObject { ["code"] = "instance_not_found" }) : Json(200, target.Metadata);
                if (request.Method == "POST")
                {
                    if (target.Metadata != null) return Json(409, new JObject { ["code"] = "tuple_already_exists" });
                    var values = JObject.Parse(request.BodyText);
                    foreach (var value in values.Properties())
                        if (Template["fields"].All(f => (string)f["key"] != value.Name)) return Json(400, new JObject { ["code"] = "schema_validation_failed" });
                    target.Metadata = values;
                    return Json(201, values);
                }
                if (request.Method == "PUT" && target.Metadata != null)
                {
                    foreach (JToken operation in JArray.Parse(request.BodyText))
                        target.Metadata[((string)operation["path"]).TrimStart('/')] = operation["value"];
                    return Json(200, target.Metadata);
                }
            }
            return Json(404, new JObject { ["code"] = "not_found" });
        }
    }
}
